/*
 * Adapts two delegates to WPF's ICommand: Execute runs the stored action and CanExecute returns
 * the stored predicate's answer, each getting the command parameter unchanged. CanExecuteChanged
 * keeps no subscriber list of its own; it hands handlers to CommandManager.RequerySuggested, so
 * bound controls re-query CanExecute whenever WPF suggests it.
 */
using System;
using System.Windows.Input;

namespace AsystentZakupówWPF
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> wykonaj;
        private readonly Predicate<object> możnaWykonać;

        public RelayCommand(Action<object> wykonaj, Predicate<object> możnaWykonać)
        {
            this.wykonaj = wykonaj;
            this.możnaWykonać = możnaWykonać;
        }

        /// <summary>
        /// WPF asks again whenever the input changes, so the button follows the text box.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parametr)
        {
            return możnaWykonać(parametr);
        }

        public void Execute(object parametr)
        {
            wykonaj(parametr);
        }
    }
}
