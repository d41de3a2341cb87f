/*
 * Code-behind that lets files dragged from the shell be dropped onto a package tree and copied. On
 * drop it hit-tests the tree at the pointer and walks up the visual tree to the enclosing item. If
 * that item's data context is a folder node, the files go there; otherwise the package view model
 * copies them. The copy tasks are started and not awaited.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.FileExplorerTree;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.DriverDepotPackage;

public partial class DriverDepotPackageView: UserControl
{
    public DriverDepotPackageView()
    {
        InitializeComponent();
    }

    public DriverDepotPackageViewModel ViewModel => DataContext as DriverDepotPackageViewModel;

    private void Root_OnDragEnter(object sender, DragEventArgs e)
    {
        // Only file drops get the Copy effect; any other data keeps the default effects.
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
            e.Effects = DragDropEffects.Copy;
    }

    private void Root_OnDrop(object sender, DragEventArgs e)
    {
        // Without a root folder there is nowhere to copy to, so the drop is ignored.
        if (ViewModel?.RootFolder == null)
            return;
        string[] dropPath = (string[])e.Data.GetData(DataFormats.FileDrop);
        // The handler must be attached to a TreeView; the cast of sender throws otherwise.
        FolderTreeItemViewModel folder = this.GetItemAtPoint<FolderTreeItemViewModel>((TreeView)sender, e.GetPosition((TreeView)sender));
        if (folder == null)
        {
            ViewModel.CopyFiles(dropPath).Forget();
            return;
        }
        folder.CopyFiles(dropPath).Forget();
    }

    private T GetItemAtPoint<T>(TreeView sender, Point location)
    {
        T result = default(T);
        DependencyObject item = sender.InputHitTest(location) as DependencyObject;
        // The hit test usually lands on a text block or border inside an item; climbing parents
        // reaches the owning TreeViewItem, or null when the point is outside every item.
        while (item != null && !(item is TreeViewItem))
        {
            item = VisualTreeHelper.GetParent(item);
        }

        // A node of another type, such as a file node, yields default (null), so the drop falls
        // back to the view model's copy.
        if ((item as TreeViewItem)?.DataContext is T)
            result = (T)(item as TreeViewItem)?.DataContext;
        return result;
    }
}
