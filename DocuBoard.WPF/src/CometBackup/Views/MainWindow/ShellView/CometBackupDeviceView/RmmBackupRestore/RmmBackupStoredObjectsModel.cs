/*
 * Represents one node of a lazily loaded tree of objects stored in a backup snapshot. A node
 * starts with a nameless placeholder child, and setting IsExpanded to true replaces it with the
 * real entries from the service. Files-and-folders backups use a plain subtree query; disk image
 * and Hyper-V backups use a VMDK-view query that carries partition data. Ticking a node pushes the
 * tick down to every loaded child, and GetSelected walks the tree to collect the paths to restore.
 * Loading is reported to subscribers through RequestLoadingIndicator instead of being shown here.
 */
using CometBackupApi.Models.Comet.Filesystem;
using CometBackupApi.Services.Comet;
using Microsoft.VisualStudio.Threading;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.RmmBackupRestore;

public class RmmBackupStoredObjectsModel : PropertyChangedBase
{
    private readonly ICometService _cometService;
    private readonly string _liveConnectionGuid;
    private readonly string _destinationGuid;
    private readonly string _snapshotId;
    private readonly BackupType _backupType;
    private bool _isExpanded;

    private ObservableCollection<RmmBackupStoredObjectsModel> _children;
    private bool _isChecked;

    /// <summary>
    /// Raised through the private IsLoading setter with whatever value IsLoadingHelper passes while
    /// children load.
    /// </summary>
    public EventHandler<bool> RequestLoadingIndicator;

    /// <summary>
    /// Used for the placeholder child: it has no service, no Name and null Children, so expanding
    /// it loads nothing.
    /// </summary>
    public RmmBackupStoredObjectsModel()
    {
    }

    public RmmBackupStoredObjectsModel(ICometService cometService, string liveConnectionGuid, string destinationGuid, string snapshotId, BackupType backupType)
    {
        _cometService = cometService;
        _liveConnectionGuid = liveConnectionGuid;
        _destinationGuid = destinationGuid;
        _snapshotId = snapshotId;
        _backupType = backupType;
    }

    public string Name { get; set; }
    public string DName { get; set; }

    public string DisplayName { get; set; }

    public string Path { get; set; }

    public string SubTreeId { get; set; }

    public string PartitionGuid { get; set; }

    public string PartitionName { get; set; }

    public bool IsDirectory { get; set; }

    public string Type { get; set; }

    /// <summary>
    /// A tick is copied to each loaded child and, through their own setters, to all loaded
    /// descendants, including a placeholder. Children loaded later start unticked even under a
    /// ticked parent; GetSelected copes with this by taking the parent's path alone.
    /// </summary>
    public bool IsChecked
    {
        get => _isChecked;
        set
        {
            Set(ref _isChecked, value);
            if (Children.EmptyIfNull().Any())
            {
                Children.ForEach(x => x.IsChecked = _isChecked);
            }
        }
    }

    public bool IsExpanded
    {
        get => _isExpanded;
        // Expanding fetches the children only while none with a Name are loaded (the placeholder
        // has none); collapsing and expanding again keep them and their ticks.
        set
        {
            _isExpanded = value;
            if (!value || Children?.FirstOrDefault()?.Name != null)
            {
                return;
            }

            // Hyper-V uses the same partition-aware query as DiskImage; any other backup type uses
            // the plain subtree query.
            if (_backupType == BackupType.DiskImage || _backupType == BackupType.HyperV)
            {
                LoadChildrenDiskImage().Forget();
                return;
            }

            LoadChildren().Forget();
        }
    }

    public ObservableCollection<RmmBackupStoredObjectsModel> Children
    {
        get => _children;
        set => Set(ref _children, value);
    }


    /// <summary>
    /// Forwards every value to RequestLoadingIndicator; there is nothing to read back.
    /// </summary>
    private bool IsLoading
    {
        set => RequestLoadingIndicator?.Invoke(this, value);
    }

    /// <summary>
    /// Clears the placeholder before the request. On an error response Children stays empty, and
    /// the next expansion no longer finds a named first child, so it retries. Any entry whose type
    /// is not the plain file type is treated as a directory. Its Path is this node's Path, then the
    /// separator, then the entry's name.
    /// </summary>
    private async Task LoadChildren()
    {
        using var unused = _ = IsLoadingHelper.Set(f => IsLoading = f);

        if (Children is null)
        {
            return;
        }

        Children.Clear();

        var result = await _cometService.GetStoredObjectOfBackupJob(_liveConnectionGuid, _destinationGuid, _snapshotId, SubTreeId);

        if (result.IsError)
        {
            return;
        }

        Children = result.Data.StoredObjects.Select(x =>
        {
            var toReturn = new RmmBackupStoredObjectsModel(_cometService, _liveConnectionGuid, _destinationGuid, _snapshotId, _backupType)
            {
                Name = x.name,
                DName = x.dname,
                DisplayName = x.name,
                Path = Path + ConstantsRmm.BackupSourceSeperator + x.name,
                IsDirectory = x.type != ConstantsRmm.FileFileText,
                SubTreeId = x.type != ConstantsRmm.FileFileText ? x.subtree : string.Empty,
                Children = x.type != ConstantsRmm.FileFileText
                    ? new ObservableCollection<RmmBackupStoredObjectsModel> { new() }
                    : null
            };
            return toReturn;
        }).ToObservableCollection();
    }


    private async Task LoadChildrenDiskImage()
    {
        using var unused = _ = IsLoadingHelper.Set(f => IsLoading = f);

        if (Children is null)
        {
            return;
        }

        Children.Clear();

        // ListPath is the separator alone for a node of the disk-image filesystem type. Otherwise
        // it is the node's Name when DName is set, and empty when it is not.
        var result = await _cometService.GetStoredObjectOfBackupJob(_liveConnectionGuid,
            _destinationGuid,
            _snapshotId,
            SubTreeId,
            new CometBackupApi.Models.Comet.Filesystem.VMDKSnapshotViewOptions
            {
                Enabled = true,
                PartitionGUID = PartitionGuid,
                ListPath = Type == ConstantsRmm.DiksImageFilesystemText ? ConstantsRmm.BackupSourceSeperator : string.IsNullOrWhiteSpace(DName) ? string.Empty : Name,
                PartitionName = PartitionName
            });

        if (result.IsError)
        {
            return;
        }

        // Children inherit this node's SubTreeId and PartitionGuid. PartitionName is taken from
        // the entry's name when the entry is of the disk-image filesystem type, and otherwise
        // inherited. Paths are built from dname, not name.
        Children = result.Data.StoredObjects.Select(x =>
        {
            var toReturn = new RmmBackupStoredObjectsModel(_cometService, _liveConnectionGuid, _destinationGuid, _snapshotId, _backupType)
            {
                Name = x.name,
                DName = x.dname,
                DisplayName = x.dname,
                PartitionGuid = PartitionGuid,
                PartitionName = x.type == ConstantsRmm.DiksImageFilesystemText ? x.name : PartitionName,
                Path = Path + ConstantsRmm.BackupSourceSeperator + x.dname,
                IsDirectory = x.type != ConstantsRmm.FileSystemText,
                Type = x.type,
                SubTreeId = SubTreeId,
                Children = x.type != ConstantsRmm.FileSystemText
                    ? new ObservableCollection<RmmBackupStoredObjectsModel> { new() }
                    : null
            };
            return toReturn;
        }).ToObservableCollection();
    }

    /// <summary>
    /// Example: an unticked node whose child A is ticked, and whose unticked child B has a ticked
    /// child C, returns A's path and then C's path. An unticked direct child is not added itself;
    /// each of its children is asked through GetSelected instead.
    /// </summary>
    public List<string> GetSelected()
    {
        var toReturn = new List<string>();

        if (IsChecked)
        {
            toReturn.Add(Path);
            return toReturn;
        }

        if (Children is null)
        {
            return toReturn;
        }

        foreach (var item in Children)
        {
            if (item.IsChecked)
            {
                toReturn.Add(item.Path);
                continue;
            }

            if (item.Children is null)
            {
                continue;
            }

            item.Children.ForEach(x => toReturn.AddRange(x.GetSelected()));
        }

        return toReturn;
    }
}
