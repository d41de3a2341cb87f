/*
 * Code-behind for a tree-list view that opens the document for a double-clicked row, skipping rows
 * that are not documents.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Views.DataExplorer.Tickets.Documents;

namespace DocuBoard.WPF.Views.DataExplorer.Tickets
{
    public partial class TicketView : UserControl
    {
        public TicketView()
        {
            InitializeComponent();
        }

        private void TreeListView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // The item comes from the control's current selection, not from the event arguments;
            // anything that is not a DocumentItem becomes null.
            var docItem = TreeListControl.SelectedItem as DocumentItem;

            if (docItem == null || !docItem.IsDocument)
                return;

            DocumentService.OpenDocument(docItem.Document.I3D);
        }
    }
}
