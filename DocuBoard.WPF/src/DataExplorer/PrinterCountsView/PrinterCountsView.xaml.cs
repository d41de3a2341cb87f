/*
 * Partial view class whose constructor only builds the markup-defined component tree.
 */
namespace DocuBoard.WPF.Views.DataExplorer.PrinterCountsView
{
    public partial class PrinterCountsView 
    {
        public PrinterCountsView()
        {
            this.InitializeComponent();
        }
    }
}
