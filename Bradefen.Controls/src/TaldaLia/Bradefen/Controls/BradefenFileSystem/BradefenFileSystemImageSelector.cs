namespace TaldaLia.Bradefen.Controls.BradefenFileSystem;

using System.Windows.Media;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;

/// <summary>
/// Optional image selector. When used, can display closed and open folder icon dependent
/// on if the folder is expanded
/// </summary>
public class BradefenFileSystemImageSelector : TreeListNodeImageSelector
{
    public ImageSource ClosedFolder { get; set; }
    public ImageSource OpenFolder { get; set; }

    public override System.Windows.Media.ImageSource Select(TreeListRowData rowData)
    {
        // Every row is expected to hold a DirectoryInfo; any other row type throws an
        // InvalidCastException.
        DirectoryInfo data = ((DirectoryInfo)((DevExpress.Xpf.Grid.RowData)rowData).Row);

        // Rows still loading show no icon until their real kind is known.
        if(data.FolderKind == FolderKind.Loading)
            return null;


        if(rowData.IsExpanded)
            return this.OpenFolder;
        else
            return this.ClosedFolder;
    }
}
