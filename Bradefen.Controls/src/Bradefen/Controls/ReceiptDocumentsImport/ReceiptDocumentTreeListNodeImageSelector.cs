/*
 * Supplies the tree list's row icon by reading the ReceiptDocument behind each row and mapping its
 * item kind to a 32x32 image from the assembly's packed resources; document rows and any kind not
 * listed get no icon.
 */
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.ReceiptDocumentsImport
{
	public class ReceiptDocumentTreeListNodeImageSelector : TreeListNodeImageSelector
	{
		public override System.Windows.Media.ImageSource Select(TreeListRowData treeListRowData)
		{
			var rowData = treeListRowData as RowData;
			// Every row must arrive as RowData wrapping a ReceiptDocument, since neither cast is
			// checked before use.
			var receiptDocument = (ReceiptDocument)rowData.Row;

			switch (receiptDocument.ReceiptDocumentTreeListItemKind)
			{
				case ReceiptDocumentTreeListItemKind.Document:
					return null;
				case ReceiptDocumentTreeListItemKind.EMail:
					// A new BitmapImage is created on every call for the email, attachment and
					// supplier kinds.
					return new BitmapImage(new System.Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/EMail.png"));
				case ReceiptDocumentTreeListItemKind.Attachment:
					return new BitmapImage(new System.Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/PDF.png"));
				case ReceiptDocumentTreeListItemKind.Supplier:
					return new BitmapImage(new System.Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Carrier.png"));
				default:
					return null;
			}
		}
	}
}
