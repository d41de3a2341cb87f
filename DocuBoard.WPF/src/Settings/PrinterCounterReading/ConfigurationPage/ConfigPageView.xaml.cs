/*
 * Code-behind for a WPF window that only loads its XAML layout when constructed.
 */
using System.Windows;

namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.ConfigurationPage
{
    public partial class ConfigPageView : Window
    {
        public ConfigPageView()
        {
            InitializeComponent();
        }
    }
}
