/*
 * A dialog view model that browses a device's file system over a live connection and hands the
 * chosen paths back through a callback. Initialize loads the top-level listing into
 * FileSystemModel roots, each with a placeholder child so children load on expand. OK collects
 * paths: in file-browser mode from every checked node in the tree, otherwise from the single
 * SelectedPath. It then calls the callback and closes. Close closes without calling the callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using CometBackupApi.Models.Comet.Filesystem;
using CometBackupApi.Responses;
using CometBackupApi.Services.Comet;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Helpers;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.FileBrowser
{
    public sealed class FileBrowserViewModel : Caliburn.Micro.Screen
    {
        private readonly string _liveConnectionGuid;
        /// <summary>
        /// Called once from OK with the collected paths, which may be an empty list.
        /// </summary>
        private readonly Action<List<string>> _paths;
        private readonly ICometService _cometService;
        private ObservableCollection<FileSystemModel> _fileSystem;
        private bool _isFileBrowser;
        private bool _isLoading;

        public FileBrowserViewModel(string deviceName, string liveConnectionGuid, ICometService cometService,bool isFileBrowser, Action<List<string>> paths)
        {
            _liveConnectionGuid = liveConnectionGuid;
            _cometService = cometService;
            _paths = paths;
            // The localized prefix and the device name are joined with no separator added.
            DisplayName = WPF.Resources.LocalizedStrings.FileBrowserViewModel_LocalFiles + deviceName;
            IsFileBrowser = isFileBrowser;
            InitCommands();
        }

        public bool IsFileBrowser
        {
            get => _isFileBrowser;
            set => Set(ref _isFileBrowser, value);
        }

        public ObservableCollection<FileSystemModel> FileSystem
        {
            get => _fileSystem;
            set => Set(ref _fileSystem, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        /// <summary>
        /// Both commands are created by InitCommands during construction.
        /// </summary>
        public ICommand CloseCommand { get; set; }

        public ICommand OkCommand { get; set; }
        
        /// <summary>
        /// Set from the view. Read only outside file-browser mode, and only when it holds a
        /// FileSystemModel.
        /// </summary>
        public object SelectedPath { get; set; }

        private void InitCommands()
        {
            CloseCommand = new DelegateCommand(Close);
            OkCommand = new AsyncCommand(Ok);
        }

        private void Close()
        {
            // The close task is not awaited, and the paths callback is not invoked on this path.
            TryCloseAsync(false);
        }

        private async Task Ok()
        {
            List<string> selectedPaths = new List<string>();
            if (_isFileBrowser)
            {
                // FileSystem is null until Initialize loads at least one entry, and then nothing
                // is collected.
                foreach (FileSystemModel fileSystemModel in FileSystem ?? Enumerable.Empty<FileSystemModel>())
                {
                    // A fully selected root contributes just its own path, not those of its
                    // descendants.
                    selectedPaths.AddRange(fileSystemModel.GetSelected());
                }
            }
            else
            {
                if(SelectedPath is FileSystemModel selectedFileSystem)
                    selectedPaths.Add(selectedFileSystem.CurrentPath);
            }
            // Invoked before closing, even when no path was selected.
            _paths?.Invoke(selectedPaths);
            await TryCloseAsync(true);
        }

        /// <summary>
        /// Must be awaited after construction to fill the tree. A failed call or an empty listing
        /// leaves FileSystem unchanged.
        /// </summary>
        public async Task Initialize()
        {
            Result<DispatcherStoredObjectsResponse> result = await _cometService.GetFilesystemObjects(_liveConnectionGuid,null);
            if (result.IsSuccess)
            {
                if (result.Data?.StoredObjects?.Count > 0)
                {
                    // Every root gets a placeholder child whatever its type, unlike AddPaths,
                    // which gives one only to directories. Each root's loading callback sets the
                    // dialog's IsLoading.
                    FileSystem = new ObservableCollection<FileSystemModel>(result.Data.StoredObjects.Select(x =>new FileSystemModel(_liveConnectionGuid,_cometService,b => IsLoading = b)
                    {
                        Name = x.name,
                        CurrentPath = x.subtree,
                        IsDirectory = x.type == "d",
                        Size = x.size,
                        Children = new ObservableCollection<FileSystemModel>(){new FileSystemModel("dummy")}
                    }));
                }
            }
        }
    }
}
