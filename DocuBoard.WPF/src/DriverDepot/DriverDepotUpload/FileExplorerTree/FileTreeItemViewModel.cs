/*
 * Tree node for a single file inside a folder on disk. Initialize stores its name, then resolves
 * its full path through the nearest folder ancestor and loads the shell-associated icon on a
 * worker thread as its image. RemoveCommand takes the node out of its parent and deletes the file.
 */
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.FileExplorerTree;

public class FileTreeItemViewModel : TreeItemViewModel
{
    public FileTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        RemoveCommand = new AsyncCommand(RemoveFile);
    }

    private async Task RemoveFile()
    {
        string folderPath = Parent.GetParent<FolderTreeItemViewModel>().FullPath;
        // The node leaves the tree before the file is deleted on a background thread, so a failing
        // delete surfaces only through the command's task.
        Parent.Children.Remove(this);
        await Task.Run(() =>
            File.Delete(Path.Combine(folderPath, DisplayText))
        );
    }

    private string _displayText;
    public override string DisplayText => _displayText;
    public ICommand RemoveCommand { get; private set; }


    /// <summary>
    /// Call this only after the node has been added under a folder node; SetImage finds the path
    /// through the parent chain.
    /// </summary>
    public async Task Initialize(string fileName)
    {
        _displayText = fileName;
        NotifyOfPropertyChange(() => DisplayText);
        await SetImage();
    }

    private async Task SetImage()
    {
        FolderTreeItemViewModel parent = GetParent<FolderTreeItemViewModel>();
        string fullPath = Path.Combine(parent.FullPath, DisplayText);
        Icon icon = await Task.Run(() => Icon.ExtractAssociatedIcon(fullPath));
        // When no associated icon is found, Image keeps its previous value.
        if (icon == null)
            return;

        Image = Imaging.CreateBitmapSourceFromHIcon(
            icon.Handle,
            Int32Rect.Empty,
            BitmapSizeOptions.FromEmptyOptions());
        // The GDI icon is released once the bitmap source has been built from its handle.
        icon.Dispose();
    }
}
