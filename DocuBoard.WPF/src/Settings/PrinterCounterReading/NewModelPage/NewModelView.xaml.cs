/*
 * Code-behind for the new-model view; it only builds the XAML-defined UI.
 */
namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.NewModelPage
{
    public partial class NewModelView
    {
        public NewModelView()
        {
            InitializeComponent();
        }
    }
}
