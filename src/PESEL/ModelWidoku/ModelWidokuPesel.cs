/*
 * View model that exposes the PESEL text, sex and birth date of one ModelPesel to WPF bindings,
 * recomputing each on every read. The DodajKwotę command accepts a string argument only when it is
 * exactly eleven digits. Running it loads the number into the model, then raises PropertyChanged
 * for all three properties so bound views re-read them; any exception is shown in an error box
 * instead.
 */
using System;
using System.Windows;
using System.Windows.Input;
using PESEL.ModelPesel;
using AsystentZakupówWPF;
using System.ComponentModel;
using System.Globalization;

namespace PESEL.ModelWidoku
{
    class ModelWidokuPesel : INotifyPropertyChanged
    {
        /// <summary>
        /// Created with the "brak danych" status, so the bound properties show that text before any
        /// number is entered.
        /// </summary>
        ModelPesel.ModelPesel pesel = new ModelPesel.ModelPesel("brak danych");

        public string Pesel
        {
            get
            {
                return pesel.PodajPesel();
            }
        }

        public string Płeć
        {
            get
            {
                return pesel.JakaPłeć();
            }
        }

        public string Data
        {
            get
            {
                return pesel.Data();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises nothing when no handler is attached; the names passed in must match the property
        /// names exactly for bindings to refresh.
        /// </summary>
        void OnPropertyChanged(string nazwaWłasności)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(nazwaWłasności));
               
        }

        public bool CzyŁańcuchKwotyJestPoprawny(string s)
        {
            // Null, empty and whitespace-only input are rejected before parsing.
            if (string.IsNullOrWhiteSpace(s)) return false;

            decimal result;

            // Parsing as decimal with no number style lets only the digits 0–9 through.
            if (!decimal.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out result)) return false;

            // Leading zeros pass the parse, so "00000000000" still reaches the eleven-character
            // length check.
            return pesel.CzyPeselJestPoprawny(s);
        }

        ICommand dodajKwotęCommand;
        public ICommand DodajKwotę
        {
            get
            {
                // Created once on first read and cached, so every read returns the same command
                // instance.
                if (dodajKwotęCommand == null)
                    dodajKwotęCommand = new RelayCommand(
                        argument =>
                        {
                            try
                            {
                                // The status "dane" replaces "brak danych" so the getters compute
                                // from the digits; the model switches it to "niepoprawny pesel" on
                                // a bad check digit.
                                pesel.WprowadzPesel((string)argument, "dane");
                                OnPropertyChanged("Pesel");
                                OnPropertyChanged("Płeć");
                                OnPropertyChanged("Data");
                                
                            }
                            catch (Exception wyjątek)
                            {
                                // An exception while loading the number is shown to the user
                                // rather than propagated, and the three change notifications above
                                // are skipped.
                                MessageBox.Show(wyjątek.Message, "Pesel", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        },
                        argument =>
                        {
                            // Second lambda given to RelayCommand: it accepts the argument only
                            // when the argument passes the digit and length checks.
                            return CzyŁańcuchKwotyJestPoprawny((string)argument);
                        }
                        );

                return dodajKwotęCommand;
            }
        }
    }
}
