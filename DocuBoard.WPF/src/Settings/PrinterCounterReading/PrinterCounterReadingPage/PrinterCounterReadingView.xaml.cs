/*
 * Code-behind for the printer counter reading view; it only builds the XAML-defined UI.
 */
namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.PrinterCounterReadingPage
{
    public partial class PrinterCounterReadingView
    {
        public PrinterCounterReadingView()
        {
            InitializeComponent();
        }
    }
}
