/*
 * Code-behind for the main window: the constructor only builds the XAML-declared controls through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;


namespace AsystentZakupówWPF
{
    /// <summary>
    /// MainWindow.xaml — logika interakcji
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
