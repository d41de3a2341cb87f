/*
 * DevExpress tree-list image selector that picks a node icon per row. A row with no data gets no
 * image, a DocumentItem holding a document gets DocumentImage, and any other DocumentItem gets
 * DirectoryImage.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.DataExplorer.Tickets.Documents
{
	public class DocumentImageSelector : TreeListNodeImageSelector
	{
		public ImageSource DocumentImage { get; set; }

		public ImageSource DirectoryImage { get; set; }

		public override ImageSource Select(TreeListRowData rowData)
		{
			if (rowData?.Row == null)
			{
				return null;
			}
			// Assumes every row is a DocumentItem; a row of another type throws
			// InvalidCastException.
			DocumentItem documentItem = (DocumentItem)rowData.Row;
			if (!documentItem.IsDocument)
			{
				return DirectoryImage;
			}
			return DocumentImage;
		}
	}
}
