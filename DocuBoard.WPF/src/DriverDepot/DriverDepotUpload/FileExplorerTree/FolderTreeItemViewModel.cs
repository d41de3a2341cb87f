/*
 * Tree node for a folder on disk. InitializeRoot fills the root, and AddToTree walks the disk
 * recursively, creating a file node per file and a folder node per subfolder. CopyFiles copies
 * dropped files and whole directories into FullPath and updates the children. Failures are
 * gathered into one error dialog. Each node subscribes to the event aggregator when created and
 * unsubscribes only in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectModels;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Task = System.Threading.Tasks.Task;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.FileExplorerTree;

public class FolderTreeItemViewModel : TreeItemViewModel, IDisposable
{
    private readonly IMessageManager _messageManager;

    public FolderTreeItemViewModel(IEventAggregator eventAggregator, IMessageManager messageManager) : base(eventAggregator)
    {
        _eventAggregator.SubscribeOnPublishedThread(this);
        _messageManager = messageManager;
        RemoveCommand = new AsyncCommand(RemoveFolder);

        CreateContextMenu();
        Image = new BitmapImage(Resources.ResourceLinks.Folder);
    }
    public ICommand RemoveCommand { get; }

    private string _displayText;
    public override string DisplayText => _displayText;
    /// <summary>
    /// Absolute folder path on disk; child nodes combine it with their own names.
    /// </summary>
    public string FullPath { get; set; }

    #region RetractContentDispose

    public void Dispose()
    {
        _eventAggregator.Unsubscribe(this);
    }

    #endregion

    #region ContextMenu

    private void CreateContextMenu()
    {
    }

    #endregion

    #region Copy

    /// <summary>
    /// Each dropped path is handled on its own. An exception is recorded with the path and its
    /// message, and the loop moves on. No dialog appears when every copy succeeds.
    /// </summary>
    public async Task CopyFiles(string[] files)
    {
        List<Pair<string, string>> errors = new List<Pair<string, string>>();
        foreach (string file in files)
        {
            try
            {
                // Reading attributes on a worker thread separates dropped folders from plain
                // files.
                FileAttributes attr = await Task.Run(() => File.GetAttributes(file));
                if (attr.HasFlag(FileAttributes.Directory))
                {
                    await CopyDirectory(file);
                    continue;
                }
                await CopyFile(file);
            }
            catch (Exception e)
            {
                errors.Add(new Pair<string, string>(file, e.Message));
            }
        }

        if (errors.Count == 0)
            return;
        // The dialog lists every failed path with its message, joined by the separator from
        // beltetra.iid.er().
        _messageManager.ShowError(LocalizedStrings.DriverDepotPackageViewModel_CopyFiles_FolgendeDateienKonntenNichtKopiertWerden + beltetra.iid.er() + String.Join(beltetra.iid.er(),
            errors.Select(x => x.First + beltetra.iid.er() + x.Second + beltetra.iid.er())), beltetra.iid.Dw(), MessageBoxButton.OK, MessageBoxImage.Error);
    }

    /// <summary>
    /// Copies into FullPath under the text after the last backslash and overwrites an existing
    /// file, so C:\drv\a.inf becomes FullPath\a.inf.
    /// </summary>
    private async Task CopyFile(string file)
    {
        File.Copy(file, Path.Combine(FullPath, file.Split('\\').Last()), true);

        // Names are compared in lower case, so a.inf and A.INF count as one node and no duplicate
        // is added.
        if (Children.Any(x => x.DisplayText.ToLower() == file.Split('\\').Last().ToLower()))
            return;
        // The node is added before Initialize so its icon lookup can reach this folder; it is
        // appended rather than inserted with AddSorted.
        FileTreeItemViewModel item = new FileTreeItemViewModel(_eventAggregator);
        Children.Add(item);
        await item.Initialize(file.Split('\\').Last());
    }

    private async Task CopyDirectory(string directory)
    {
        string path = Path.Combine(FullPath, directory.Split('\\').Last());
        Directory.CreateDirectory(path);
        // Each subdirectory is recreated by swapping the source prefix for the target path: with
        // source C:\src\pkg and target D:\root\pkg, C:\src\pkg\x64 becomes D:\root\pkg\x64.
        foreach (string dirPath in Directory.GetDirectories(
                     directory, beltetra.iid.uQ(),
                     SearchOption.AllDirectories))
        {
            Directory.CreateDirectory(dirPath.Replace(directory, path));
        }
        // Files are copied only after all target directories exist, and existing files are
        // overwritten.
        foreach (string newPath in Directory.GetFiles(
                     directory, beltetra.iid.xv(),
                     SearchOption.AllDirectories))
        {
            File.Copy(newPath, newPath.Replace(directory, path), true);
        }

        // A folder that was copied over is already in the tree. The name check ignores case; its
        // old node is replaced, so no second node is added and the copied files show.
        Children.Remove(Children.FirstOrDefault(x => x.DisplayText.ToLower() == directory.Split('\\').Last().ToLower()));
        // The node is added before InitializeSubFolder, which reads its path through the parent
        // chain; AddToTree then fills it from disk.
        FolderTreeItemViewModel item = IoC.Get<FolderTreeItemViewModel>();
        Children.Add(item);
        item.InitializeSubFolder(directory.Split('\\').Last());
        await AddToTree(item);
    }

    #endregion

    #region Delete

    private async Task RemoveFolder()
    {
        // The node leaves the tree first; the directory and everything below it are then deleted
        // on a worker thread.
        Parent.Children.Remove(this);
        await Task.Run(() =>
            Directory.Delete(FullPath, true)
        );
    }

    #endregion

    #region Initialize

    /// <summary>
    /// Requires Parent to be set: the path is the FullPath of the folder found through
    /// Parent.GetParent plus the name, so D:\root and x64 give D:\root\x64.
    /// </summary>
    public void InitializeSubFolder(string folderName)
    {
        FolderTreeItemViewModel parent = Parent.GetParent<FolderTreeItemViewModel>();
        FullPath = Path.Combine(parent.FullPath, folderName);
        _displayText = folderName;
        NotifyOfPropertyChange(() => DisplayText);
    }

    public async Task InitializeRoot(string rootPath)
    {
        // Only an empty node can become a root; a second call after children exist throws.
        if (Children.Count > 0)
            throw new Exception(beltetra.iid.ccp());
        FullPath = rootPath;
        _displayText = rootPath.Split('\\').LastOrDefault();
        await AddToTree(this);
    }

    /// <summary>
    /// Depth-first build: all files of a folder get nodes and icons first, then each subfolder is
    /// built completely before the next. Disk listings run on worker threads, and nodes come from
    /// the IoC container.
    /// </summary>
    private async Task AddToTree(FolderTreeItemViewModel treeItem)
    {
        foreach (string path in await Task.Run(() => Directory.GetFiles(treeItem.FullPath)))
        {
            FileTreeItemViewModel file = new FileTreeItemViewModel(_eventAggregator);
            treeItem.Children.AddSorted(file, x => x.DisplayText);
            await file.Initialize(path.Split('\\').LastOrDefault());
        }

        foreach (string dirPath in await Task.Run(() => Directory.GetDirectories(treeItem.FullPath)))
        {
            FolderTreeItemViewModel folder = IoC.Get<FolderTreeItemViewModel>();
            treeItem.Children.AddSorted(folder, x => x.DisplayText);
            folder.InitializeSubFolder(dirPath.Split('\\').LastOrDefault());
            await AddToTree(folder);
        }
    }

    #endregion
}
