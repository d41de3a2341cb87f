/*
 * A lazily loaded file-system tree node. A directory starts with a placeholder child built by the
 * one-string constructor. Expanding it replaces the placeholder with the listing fetched for
 * CurrentPath. Selection cascades down to the loaded children, and GetSelected reports the topmost
 * selected nodes. Loading state travels upward: each child's callback sets its parent's IsLoading,
 * which calls the parent's own callback, up to the dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using CometBackupApi.Models.Comet.Filesystem;
using CometBackupApi.Services.Comet;
using Bradefen.Core.Extensions;
using DocuBoard.WPF.Helpers;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.FileBrowser
{
    public class FileSystemModel : Caliburn.Micro.PropertyChangedBase
    {
        private readonly ICometService _cometService;
        private readonly string _liveConnectionGuid;
        private ObservableCollection<FileSystemModel> _children;
        private bool _expanded;
        private bool _isSelected;
        private bool _isLoading = false;
        /// <summary>
        /// Children receive a callback that sets this node's IsLoading, which chains the loading
        /// state up to the root.
        /// </summary>
        private readonly Action<bool> _isLoadingAction;

        public FileSystemModel(string liveConnectionGuid, ICometService cometService, Action<bool> isLoadingAction)
        {
            _isLoadingAction = isLoadingAction;
            _liveConnectionGuid = liveConnectionGuid;
            _cometService = cometService;
        }
        /// <summary>
        /// Leaves _cometService null. Expanded relies on that to tell a placeholder from a real
        /// child.
        /// </summary>
        public FileSystemModel(string dummy)
        {
            Name = dummy;
        }
        public string Name { get; set; }

        public string CurrentPath { get; set; }

        public bool IsDirectory { get; set; }

        public long Size { get; set; }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                // Raises no PropertyChanged. The value is only stored and forwarded to the
                // callback.
                _isLoading = value;
                _isLoadingAction?.Invoke(value);
            }
        }
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // The cascade runs even when the value did not change. Each child's setter repeats
                // it, so every loaded descendant, including placeholders, ends up with the same
                // value.
                Set(ref _isSelected, value);
                if(Children.EmptyIfNull().Any())
                    Children.EmptyIfNull().ForEach(x=>x.IsSelected = _isSelected);
            }
        }

        public bool Expanded
        {
            get => _expanded;
            // Fetching runs only on expand, and only when there is no first child or it is the
            // placeholder. Collapsing never clears the loaded children.
            set
            {
                _expanded = value;
                if (!_expanded || Children.FirstOrDefault()?._cometService != null)
                    return;
                // Fire-and-forget, so the setter returns before the listing arrives.
                AddPaths().Forget();
            }
        }

        public ObservableCollection<FileSystemModel> Children
        {
            get => _children;
            set => Set(ref _children, value);
        }
        
        /// <summary>
        /// A selected node returns only its own path. Otherwise its direct children are checked,
        /// and each unselected child recurses into its own children. For example, with child A
        /// selected and unselected child B holding selected grandchild C, the result is A's path
        /// then C's path.
        /// </summary>
        public List<string> GetSelected()
        {
            List<string> toReturn = new List<string>();
            if (IsSelected)
            {
                toReturn.Add(CurrentPath);
                return toReturn;
            }
            else
            {
                if (Children == null)
                    return toReturn;
                foreach (FileSystemModel fileSystemModel in Children)
                {
                    if (fileSystemModel.IsSelected)
                        toReturn.Add(fileSystemModel.CurrentPath);
                    else
                    {
                        fileSystemModel.Children?.EmptyIfNull().ForEach(x=>toReturn.AddRange(x.GetSelected()));
                    }
                }
            }

            return toReturn;
        }

        public async Task AddPaths()
        {
            using (IsLoadingHelper.Set(loading=>IsLoading=loading))
            {
                // Clearing first removes the placeholder or an earlier listing. A reload replaces
                // entries rather than appending, and a failed call leaves the node with no
                // children.
                Children.Clear();
                var result = await _cometService.GetFilesystemObjects(_liveConnectionGuid, CurrentPath);
                if (result.IsSuccess)
                {
                    if (result.Data != null)
                        Children.AddRange(result.Data.StoredObjects.Where(x=>x.type == "f" || x.type == "d").Select(x =>
                        {
                            // The child's callback sets this node's IsLoading, so a load deeper in
                            // the tree is reported up through every ancestor.
                            FileSystemModel toAdd = new FileSystemModel(_liveConnectionGuid, _cometService,
                                b => IsLoading = b)
                            {
                                Name = x.name,
                                CurrentPath = x.subtree,
                                IsDirectory = x.type == "d",
                                Size = x.size,
                                Children = x.type == "d"
                                    ? new ObservableCollection<FileSystemModel>() { new FileSystemModel("dummy") }
                                    : new ObservableCollection<FileSystemModel>()
                            };
                            return toAdd;
                        }));
                }
            }
        }
    }
}
