/*
 * Declares a window type with no members or behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace PESEL
{
    public class MainWindow : Window
    {

    }
}
