/*
 * Drives a restore dialog. On initialization it lists the vault snapshots of one destination and
 * keeps those of the given source, newest first. When the user picks a snapshot, it loads that
 * snapshot's top level as a tree of RmmBackupStoredObjectsModel nodes. Files-and-folders backups
 * show the snapshot root directly, while other types first walk down the disk image to the level
 * holding the system folder. Top-level nodes report their child loads through
 * RequestLoadingIndicator, which is mapped onto IsLoading. The OK command gathers the ticked paths
 * and passes them, with the snapshot id and backup type, to the callback given in the constructor,
 * then closes the dialog.
 */
using Caliburn.Micro;
using CometBackupApi.Services.Comet;
using DevExpress.Mvvm;
using Bradefen.Core.Extensions;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations;
using Zenvirix.MVVM.Util.Interfaces;
using Manager = Zenvirix.MVVM.Util.Implementations.Manager;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.RmmBackupRestore;

public class RmmBackupRestoreViewModel : RiverViewModel
{
    private readonly ICometService _cometService;
    private readonly IMessageManager _messageManager;
    private readonly string _sourceGuid;
    private readonly string _liveConnectionGuid;
    private readonly BackupType _backupType;
    /// <summary>
    /// Receives the collected paths, snapshot id and backup type when Save runs; if it is null,
    /// Save only closes the dialog.
    /// </summary>
    private readonly Action<(List<string> paths, string SnapshotId, BackupType BackupType)> _paths;
    private readonly string _destinationGuid;
    private ObservableCollection<RmmBackupRestoreModel> _allRelevantSnapshots;
    private RmmBackupRestoreModel _selectedSnapshot;
    private ObservableCollection<RmmBackupStoredObjectsModel> _storedObjects;


    public RmmBackupRestoreViewModel(IMessageManager messageManager, ICometService activeSession, string sourceGuid, string name, string liveConnectionGuid, BackupType backupType, Action<(List<string> paths, string snapshotId, BackupType BackupType)> paths, string destinationGuid) : base(messageManager, LocalizedStrings.RmmBackupRestore, Manager.WindowSettings.WithSize(900, 600, 900, 600), false)
    {
        _messageManager = messageManager;
        _cometService = activeSession;
        _sourceGuid = sourceGuid;
        _liveConnectionGuid = liveConnectionGuid;
        _backupType = backupType;
        _paths = paths;
        _destinationGuid = destinationGuid;
        Name = name;
        // The dialog opens with RestoreAll set and the other two restore flags false.
        RestoreAll = true;
    }

    public override void InitCommands()
    {
        // OkCommand runs Save asynchronously.
        OkCommand = new AsyncCommand(Save);
        base.InitCommands();
    }

    /// <summary>
    /// Subscribed to each top-level node's RequestLoadingIndicator, so a node fetching its children
    /// switches the dialog's loading state.
    /// </summary>
    private void HandleLoadingIndicator(object sender, bool state)
    {
        IsLoading = state;
    }

    public ICommand OkCommand { get; set; }

    public string Name { get; set; }

    public bool RestoreSelected { get; set; }

    public bool RestoreAll { get; set; }

    public bool UseOriginalDestination { get; set; }

    public ObservableCollection<RmmBackupRestoreModel> AllRelevantSnapshots
    {
        get => _allRelevantSnapshots;
        set => Set(ref _allRelevantSnapshots, value);
    }

    public ObservableCollection<RmmBackupStoredObjectsModel> StoredObjects
    {
        get => _storedObjects;
        set => Set(ref _storedObjects, value);
    }

    public RmmBackupRestoreModel SelectedSnapshot
    {
        get => _selectedSnapshot;
        // Each assignment starts a new load without awaiting it and without raising a change
        // notification. A null value leaves StoredObjects unchanged, because both loaders return
        // early.
        set
        {
            _selectedSnapshot = value;

            if (_backupType == BackupType.FilesAndFolders)
            {
                LoadBackupJobData().Forget();
            }
            else
            {
                LoadBackupJobDataDiskImage().Forget();
            }
        }
    }


    protected override async Task DoInitialize()
    {
        var result = await _cometService.ListAllVaultSnapshots(_liveConnectionGuid, _destinationGuid);

        // CreateTime is a Unix timestamp converted to DateTime. If the call succeeds but lists no
        // snapshots, AllRelevantSnapshots stays null and no error is shown; only a non-200 status
        // shows the server message.
        if (result.Data.Status == 200 && result.Data.Snapshots.EmptyIfNull().Any())
        {
            AllRelevantSnapshots = result.Data.Snapshots.Where(x => x.Source == _sourceGuid).Select(x => new RmmBackupRestoreModel(x.CreateTime.UnixTimeStampToDateTime(), x.Snapshot, _destinationGuid)).OrderByDescending(x => x.LastExecuted).ToObservableCollection();
        }
        else
        {
            if (result.Data.Status != 200)
            {
                _messageManager.ShowError($"{LocalizedStrings.Fehler}: {result.Data.Message}", MessageTitles.Error);
            }
        }
    }

    /// <summary>
    /// Loads the root level of a files-and-folders snapshot. Each directory gets its subtree id and
    /// one nameless placeholder child, so the tree shows an expander, and expanding the node
    /// replaces the placeholder with real entries. Files get an empty subtree id and null Children.
    /// </summary>
    private async Task LoadBackupJobData()
    {
        if (_selectedSnapshot is null)
        {
            return;
        }

        // IsLoading is driven through the lambda for the lifetime of the returned disposable,
        // which ends when the method returns or throws.
        using var unused = _ = IsLoadingHelper.Set(f => IsLoading = f);
        var result = await _cometService.GetStoredObjectOfBackupJob(_liveConnectionGuid, _selectedSnapshot.DestinationGuid, _selectedSnapshot.SnapshotId);
        StoredObjects = result.Data.StoredObjects.Select(x =>
        {
            var toReturn = new RmmBackupStoredObjectsModel(_cometService, _liveConnectionGuid, _selectedSnapshot.DestinationGuid, _selectedSnapshot.SnapshotId, _backupType)
            {
                Name = x.name,
                DisplayName = x.name,
                Path = x.name,
                IsDirectory = x.type == ConstantsRmm.DirectoryText,
                SubTreeId = x.type == ConstantsRmm.DirectoryText ? x.subtree : string.Empty,
                Children = x.type == ConstantsRmm.DirectoryText
                    ? new ObservableCollection<RmmBackupStoredObjectsModel> { new() }
                    : null
            };
            return toReturn;
        }).ToObservableCollection();

        // Only these top-level nodes are subscribed; children created later by the nodes
        // themselves get no handler, so their loads do not reach IsLoading.
        StoredObjects.ForEach(x => x.RequestLoadingIndicator += HandleLoadingIndicator);
    }

    /// <summary>
    /// Requests the snapshot root with the VMDK view enabled and an empty subtree id, then descends
    /// to the level holding the system folder. Example: the root holds "disk0" with subtree A, and
    /// A lists an entry whose name contains the system folder text. Then basePath becomes "disk0",
    /// and each entry of A becomes a node with Path "disk0" + separator + its name, and SubTreeId
    /// A.
    /// </summary>
    private async Task LoadBackupJobDataDiskImage()
    {
        if (_selectedSnapshot is null)
        {
            return;
        }

        using var unused = _ = IsLoadingHelper.Set(f => IsLoading = f);
        var result = await _cometService.GetStoredObjectOfBackupJob(_liveConnectionGuid, _selectedSnapshot.DestinationGuid, _selectedSnapshot.SnapshotId, string.Empty, new CometBackupApi.Models.Comet.Filesystem.VMDKSnapshotViewOptions
        {
            Enabled = true
        });

        // A separate list, so each level can replace the previous one by clearing and refilling
        // it.
        var childDirectories = new List<CometBackupApi.Models.Comet.Filesystem.StoredObject>();
        childDirectories.AddRange(result.Data.StoredObjects.Select(x => x));

        var basePath = string.Empty;
        // The subtree id of the level that holds the partitions is the one reused for every
        // partition below; with none, the list stays as it was.
        var lastSubTreeId = result.Data.StoredObjects.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.subtree))?.subtree;

        if (string.IsNullOrWhiteSpace(lastSubTreeId))
        {
            return;
        }

        // Walks down one level at a time, always taking the first entry, until a level contains
        // the system folder name. The path of names taken is collected in basePath, with no
        // separator between them. If a level has no subtree to descend into, the list stays as
        // it was.
        while (childDirectories.All(x => !x.name.Contains(ConstantsRmm.SystemOrdnerText)))
        {
            // An empty level makes All true, so the loop continues, this lookup finds no subtree,
            // and the method returns with StoredObjects unchanged.
            lastSubTreeId = childDirectories.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.subtree))?.subtree;
            if (string.IsNullOrWhiteSpace(lastSubTreeId))
            {
                return;
            }

            basePath += childDirectories.FirstOrDefault()?.name;

            var resultSub = await _cometService.GetStoredObjectOfBackupJob(_liveConnectionGuid, _selectedSnapshot.DestinationGuid, _selectedSnapshot.SnapshotId, lastSubTreeId, new CometBackupApi.Models.Comet.Filesystem.VMDKSnapshotViewOptions
            {
                Enabled = true
            });

            childDirectories.Clear();
            childDirectories.AddRange(resultSub.Data.StoredObjects.Select(x => x));
        }

        // Every node shares the subtree id of the level just fetched and keeps its own name as
        // PartitionGuid; LoadChildrenDiskImage on the node sends both back to the service. Each
        // node gets a placeholder child whatever its type, and DisplayName uses the entry's dname.
        StoredObjects = childDirectories.Select(x =>
        {
            var toReturn = new RmmBackupStoredObjectsModel(_cometService, _liveConnectionGuid, _selectedSnapshot.DestinationGuid, _selectedSnapshot.SnapshotId, _backupType)
            {
                Name = x.name,
                DisplayName = x.dname, // Diskname
                Path = basePath + ConstantsRmm.BackupSourceSeperator + x.name,
                IsDirectory = x.type == ConstantsRmm.DirectoryText,
                Type = x.type,
                SubTreeId = lastSubTreeId,
                PartitionGuid = x.name,
                Children = new ObservableCollection<RmmBackupStoredObjectsModel>
                {
                    new()
                }
            };
            return toReturn;
        }).ToObservableCollection();

        StoredObjects.ForEach(x => x.RequestLoadingIndicator += HandleLoadingIndicator);
    }

    /// <summary>
    /// Collects the ticked paths from every top-level node. It needs a chosen snapshot and loaded
    /// StoredObjects, otherwise it does nothing.
    /// </summary>
    protected override async Task Save()
    {
        if (_selectedSnapshot is null || StoredObjects is null)
        {
            return;
        }

        var paths = new List<string>();
        foreach (var item in StoredObjects)
        {
            // A ticked folder contributes only its own path, not the paths of its contents,
            // because GetSelected stops at a ticked node.
            paths.AddRange(item.GetSelected());
        }

        // Called even when nothing is ticked, in which case the list is empty.
        _paths?.Invoke((paths, _selectedSnapshot.SnapshotId, _backupType));

        // The dialog closes whether or not a callback was supplied.
        await TryCloseAsync(true);
    }
}
