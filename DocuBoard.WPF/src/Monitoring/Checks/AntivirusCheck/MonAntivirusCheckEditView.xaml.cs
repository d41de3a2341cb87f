/*
 * Code-behind for the antivirus check edit view; it only loads its markup.
 */
namespace DocuBoard.WPF.Views.Monitoring.Checks.AntivirusCheck
{
    public partial class MonAntivirusCheckEditView
    {
        public MonAntivirusCheckEditView()
        {
            InitializeComponent();
        }
    }
}
