/*
 * Drives the device view of a Comet Backup shell for one customer device. It loads the Comet user
 * account profile and turns the sources owned by the device into protected-item models. Through
 * them the user edits paths, disk image and Hyper-V settings, backup rules, vaults and pre/post
 * commands, or starts backups and restores on the live device. GetUserSession must run first
 * because it sets the Comet service every other method calls; it then starts Initialize, which
 * loads the profile and its hash, checks the device for Hyper-V and builds ProtectedItems. Edits
 * change the shared in-memory profile, which is posted back whole with the hash from the last load
 * and then reloaded. Device actions first resolve a live connection guid and stop when none is
 * found, and dialogs hand their results back through callbacks that write into locals of the
 * calling method.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Views.CometBackup.Helper;
using DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow;
using DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Commands;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.FileBrowser;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.ProtectedItemTypeViews.DiskImage;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.ProtectedItemTypeViews.HyperV;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.RmmBackupRestore;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.SelectEngine;
using DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement;
using DocuBoard.WPF.Views.CometBackup.Views.TreeView;
using Microsoft.SqlServer.Management.Common;
using Microsoft.VisualStudio.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CometBackupApi.Helper;
using CometBackupApi.Models.Comet;
using CometBackupApi.Models.Comet.DestinationConfigModels;
using CometBackupApi.Models.Comet.UserProfile;
using CometBackupApi.Responses;
using CometBackupApi.Services.Comet;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    /// <summary>
    /// Overrides GetUserSession and DeactivateViews of CometShellViewModelBase and passes the
    /// header name from the constructor to that base; IsLoading, LoadingText and Set used below are
    /// not declared in this class.
    /// </summary>
    public class MspCustomerDevicesShellViewModel : CometShellViewModelBase
    {
        
        /// <summary>
        /// Sent to GetUserSession to open the Comet session and written into log lines, where a
        /// null value is logged as "No User".
        /// </summary>
        private readonly string _username;
        /// <summary>
        /// Supplies DeviceI3D for the Hyper-V feature lookup, CometDeviceGuid to filter sources and
        /// match live connections, DeviceName for the file browser and logs, and BackupActive with
        /// HasInstallationRequested for CanAddItem.
        /// </summary>
        private readonly MspCustomerDevices _device;
        /// <summary>
        /// Invoked only by AddBackupRule when the profile has no CenterStor vault; the profile is
        /// reloaded right after it completes so the new vault can be picked.
        /// </summary>
        private readonly Func<Task> _createVault;
        /// <summary>
        /// Null until GetUserSession runs, then replaced by the session-bound service from
        /// sessionResult.Data; every profile and device call goes through this field.
        /// </summary>
        private ICometService _cometService;
        /// <summary>
        /// One copy of the whole account profile shared by all items of the device; methods edit
        /// its Sources, BackupRules and Destinations in place and post it whole.
        /// </summary>
        private UserProfileConfig _userProfile;
        /// <summary>
        /// Written only by LoadUserProfile and sent with every SetUserAccountProfile call, so a
        /// save uses the hash of the most recent successful load.
        /// </summary>
        private string _userProfileHash;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Rebuilt as a new collection on each LoadDeviceBackupJobs run; holds only sources whose
        /// OwnerDevice is this device, sorted by Description.
        /// </summary>
        private ObservableCollection<DeviceBackupJobsModel> _protectedItems;
        /// <summary>
        /// Read directly by several command predicates and by GetCommands; assign through
        /// SelectedProtectedItem so the name save, rule editor and command list stay in step.
        /// </summary>
        private DeviceBackupJobsModel _selectedProtectedItem;
        private BackupRuleViewModel _backupRuleViewModel;
        /// <summary>
        /// Key is the rule guid in _userProfile.BackupRules; Value is the same config object stored
        /// there.
        /// </summary>
        private BackupRuleConfigModel _selectedBackupRule;
        /// <summary>
        /// Dirty flag for file path edits: set by adding or removing paths and by the option
        /// callbacks, cleared only by a FilesAndFolders save; it enables SavePathsCommand and
        /// triggers the save prompts.
        /// </summary>
        private bool _pathsAdded;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Set to true only in GetDiskImageProtectedItemViewModel and never back to false in this
        /// class, so once set it stays true for this view model.
        /// </summary>
        private bool _deviceOffline;
        /// <summary>
        /// Set by CheckIfDeviceIsHyperV and passed to SelectEngineViewModel so the add-item dialog
        /// knows whether the device reports the Hyper-V feature.
        /// </summary>
        private bool _isHyperV;
        /// <summary>
        /// Stays null until a successful HyperV browse returns at least one VM; passed to every
        /// HyperV item model built in LoadDeviceBackupJobs.
        /// </summary>
        private List<HyperVMachineInfo> _hyperVAvailableVms;
        private bool _selectionTabSelected;
        /// <summary>
        /// Flat list of the selected item's pre, post and thaw commands, each tagged with its
        /// CommandType; rebuilt by SetCommands and split back by GetCommands.
        /// </summary>
        private ObservableCollection<CommandModel> _commands;

        /// <summary>
        /// No service is called here; the view model is inert until GetUserSession supplies the
        /// Comet service.
        /// </summary>
        public MspCustomerDevicesShellViewModel(string headerDisplayName,string username, MspCustomerDevices device, Func<Task> createVault) : base(headerDisplayName)
        {
            _username = username;
            _device = device;
            _createVault = createVault;
            // Both managers come from the Caliburn IoC container instead of constructor
            // parameters.
            _messageManager = IoC.Get<IMessageManager>();
            _windowManager = IoC.Get<IWindowManager>();
            // Commands are created before any data loads, so their predicates must cope with a
            // null selection and an empty profile.
            InitCommands();
        }

        /// <summary>
        /// The CanExecute lambdas read fields when the command is queried, not when it is created
        /// here, so they always see the current selection and flags.
        /// </summary>
        private void InitCommands()
        {
            // SavePathsCommand and SaveDisksCommand run the same SaveEngineProps, which picks its
            // work from the selected item's BackupType; they differ only in when they are enabled.
            SavePathsCommand = new AsyncCommand(SaveEngineProps,()=>PathsAdded);
            SaveDisksCommand = new AsyncCommand(SaveEngineProps,()=>_selectedProtectedItem!=null&&!DeviceOffline);
            SearchDeviceFilesystemCommand = new AsyncCommand(SearchDeviceFilesystem,()=>_selectedProtectedItem!=null);
            // Adding is blocked while the device has no active backup or has an installation
            // requested, both read from the device object given to the constructor.
            AddProtectedItemCommand = new AsyncCommand(AddProtectedItem,CanAddItem);
            RemoveSelectedProtectedItemCommand = new AsyncCommand(RemoveSelectedProtectedItem,()=>_selectedProtectedItem!=null);
            OpenStorageVaultManagementCommand = new AsyncCommand(OpenStorageVaultManagement);
            OpenStorageVaultRetentionManagementCommand = new AsyncCommand(OpenStorageVaultRetentionManagement);
            AddBackupRuleCommand = new AsyncCommand(AddBackupRule);
            RemoveRemoveBackupRuleCommand = new AsyncCommand(RemoveBackupRule,()=>SelectedBackupRule!=null);
            // RemoveSelectedFilePathCommand and RemoveRmmBackupCommandCommand are synchronous
            // DelegateCommands because their methods only change local collections.
            RemoveSelectedFilePathCommand = new DelegateCommand(RemoveSelectedFilePath,()=>SelectedFilePath!=null);
            BackupSelectedProtectedItemCommand = new AsyncCommand(BackupSelectedProtectedItem,() => SelectedProtectedItem != null);
            // Restore is offered only for the three backup types that GetRestoreJobType can map.
            RestoreSelectedProtectedItemCommand = new AsyncCommand(RestoreSelectedProtectedItem,()=>SelectedProtectedItem!=null&&CheckIfBackupTypeIsSupported(SelectedProtectedItem.BackupType));
            EditRmmBackupCommandCommand = new AsyncCommand(EditRmmBackupCommand,()=>SelectedCommand!=null);
            AddRmmBackupCommandCommand = new AsyncCommand(AddRmmBackupCommand);
            RemoveRmmBackupCommandCommand = new DelegateCommand(RemoveRmmBackupCommand,()=>SelectedCommand!=null);
        }
        

        /// <summary>
        /// Runs at start and again, fire-and-forget, after most successful saves; each run reloads
        /// the profile and replaces ProtectedItems, so item models from an earlier run are no
        /// longer shown.
        /// </summary>
        public async Task Initialize()
        {
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                LoadingText = "Loading User Profile";

                var result = await LoadUserProfile();

                // Stops when the profile could not be loaded; the error was already shown by
                // LoadUserProfile.
                if (result is { IsSuccess: false })
                {
                    return;
                }
                // Must run before LoadDeviceBackupJobs, because HyperV item models take
                // _hyperVAvailableVms at the moment they are built.
                await CheckIfDeviceIsHyperV();

                // SelectedProtectedItemIndex is only read in this class; at its default of 0 the
                // first item by description is selected.
                LoadDeviceBackupJobs(SelectedProtectedItemIndex);
                
                // Keeps the loading indicator up briefly after items are set.
                await Task.Delay(200);
            }
        }


        /// <summary>
        /// Called by SaveEngineProps and SaveChangesToBackupRuleConfig just before the profile is
        /// posted; it reads _selectedProtectedItem.SourceGuid, so an item must be selected.
        /// </summary>
        private void GetCommands()
        {
            // Writes the edited pre, post and thaw commands back into the source of the selected
            // item in the in-memory profile; nothing is sent until the profile is saved. Returns
            // without change when the source is not in the profile.
            var value = _userProfile.Sources.FirstOrDefault(x => x.Key == _selectedProtectedItem.SourceGuid).Value;
            if (value is null)
            {
                return;
            }
            // An empty or null command list clears all three lists, so removing the last command
            // also removes it from the saved profile.
            if (!Commands.EmptyIfNull().Any())
            {
                value.PreExec = new List<string>();
                value.PostExec = new List<string>();
                value.ThawExec = new List<string>();
                return;
            }
            // Commands keep their order within each type; for Commands [A before, B after, C
            // before] PreExec becomes [A, C], PostExec [B] and ThawExec empty.
            value.PreExec = Commands.Where(x => x.CommandType == CommandType.BeforeTask).Select(x => x.Command).ToList();
            value.PostExec = Commands.Where(x => x.CommandType == CommandType.AfterTask).Select(x => x.Command).ToList();
            value.ThawExec = Commands.Where(x => x.CommandType == CommandType.AfterDiskSnapshot).Select(x => x.Command).ToList();
        }

        /// <summary>
        /// Called only from the SelectedProtectedItem setter, and only when the new item is not
        /// null.
        /// </summary>
        private void SetCommands()
        {
            // A new collection is built on every selection change, so unsaved command edits of the
            // previous item are dropped unless GetCommands ran first.
            Commands = new ObservableCollection<CommandModel>();
            // The null-conditional chain with ?? false treats a missing item or a null list as
            // empty, so no commands of that type are added.
            if (SelectedProtectedItem?.PreExec?.EmptyIfNull().Any()??false)
            {
                Commands.AddRange(SelectedProtectedItem.PreExec.Select(x=>new CommandModel(x,CommandType.BeforeTask)));
            }

            if (SelectedProtectedItem?.PostExec?.EmptyIfNull().Any()??false)
            {
                Commands.AddRange(SelectedProtectedItem.PostExec.Select(x=>new CommandModel(x,CommandType.AfterTask)));
            }

            if (SelectedProtectedItem?.ThawExec?.EmptyIfNull().Any()??false)
            {
                Commands.AddRange(SelectedProtectedItem.ThawExec.Select(x=>new CommandModel(x,CommandType.AfterDiskSnapshot)));
            }
        }


        /// <summary>
        /// The new command goes only into Commands; it reaches the profile when GetCommands runs
        /// during a later save.
        /// </summary>
        public async Task AddRmmBackupCommand()
        {
            var viewModel = new AddCommandViewModel();

            var windowSettings = WindowSettings.WithSize(400, 200, 200, 100);

            var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);

            // ShowDialogAsync yields a nullable bool, so both false and null count as cancel here.
            if (dialogResult != true)
            {
                return;
            }
            
            Commands.Add(viewModel.GetNewCommand());
        }


        /// <summary>
        /// The dialog is filled from SelectedCommand; the command predicate ensures one is
        /// selected.
        /// </summary>
        public async Task EditRmmBackupCommand()
        {
            var viewModel = new AddCommandViewModel(SelectedCommand);

            var windowSettings = WindowSettings.WithSize(400, 200, 200, 100);

            var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);

            if (dialogResult != true)
            {
                return;
            }
            // Remove then Add moves the edited command to the end, so editing A in [A, C] leaves
            // PreExec as [C, A'] after the next save.
            Commands.Remove(SelectedCommand);
            Commands.Add(viewModel.GetNewCommand());
        }


        
        public void RemoveRmmBackupCommand()
        {
            // Changes only the local list; ObservableCollection.Remove does nothing when the item
            // is not present.
            Commands.Remove(SelectedCommand);
        }
        
        /// <summary>
        /// Hyper-V detection uses the asset management OS features service, not the Comet service;
        /// a failed feature lookup leaves _isHyperV with its previous value.
        /// </summary>
        private async Task CheckIfDeviceIsHyperV()
        {
            var result = await IoC.Get<IAssetManagementOsFeaturesService>().GetAssetManagementOsFeaturesByFilterAsync(
                new AssetManagementOSFeatureFilter() { DeviceI3D = _device.DeviceI3D });
            if (result.IsSuccess)
            {
                // The feature name must equal "Hyper-V" exactly, and a missing Data or Result
                // counts as not Hyper-V.
                _isHyperV = result.Data?.Result?.Any(x => x.Name == @"Hyper-V") ?? false;

                if (_isHyperV)
                {
                    var liveConnectionGuid = await GetCurrentLiveConnectionGuid();

                    // Without a live connection no VMs are listed and _hyperVAvailableVms keeps
                    // its previous value.
                    if (string.IsNullOrWhiteSpace(liveConnectionGuid))
                    {
                        return;
                    }
                    // Needs _cometService, so this runs only after GetUserSession has set it.
                    var virtualDisksResult = await _cometService.BrowseHyperV(liveConnectionGuid);
                    // An empty VM list is treated like a failure and also keeps the previous
                    // value.
                    if (virtualDisksResult.IsSuccess && virtualDisksResult.Data.VirtualMachines.EmptyIfNull().Any())
                    {
                        _hyperVAvailableVms = virtualDisksResult.Data.VirtualMachines;
                    }
                }
            }
        }
        /// <summary>
        /// Both flags come from the device object passed in; they are not refreshed by Initialize.
        /// </summary>
        private bool CanAddItem()
        {
            return _device.BackupActive && !_device.HasInstallationRequested;
        }

        /// <summary>
        /// Lets the user pick paths on the live device and adds them to the selected item locally;
        /// nothing is saved until SaveEngineProps runs.
        /// </summary>
        private async Task SearchDeviceFilesystem()
        {
            var liveConnectionGuid = await GetCurrentLiveConnectionGuid();

            if (string.IsNullOrWhiteSpace(liveConnectionGuid))
            {
                _messageManager.Show("Device not Online","Backups only can be restored when the device is online",
                    MessageBoxButton.OK,MessageBoxImage.Information);
                return;
            }
            var pathsToAdd = new List<string>();


            // The fourth argument is true here and false in the restore target browser; picked
            // paths arrive through the callback, which appends to pathsToAdd each time it is
            // called.
            var fileSystemViewModel = new FileBrowserViewModel(_device.DeviceName, liveConnectionGuid, _cometService,
                true, list => { pathsToAdd.AddRange(list); });
            await fileSystemViewModel.Initialize();

            var windowSettings = WindowSettings.WithSize(520, 700, 350, 430);

            var dialogResult = await _windowManager.ShowDialogAsync(fileSystemViewModel, settings: windowSettings);

            // A null dialog result still adds paths when the callback delivered any; only false or
            // an empty list stops here.
            if (dialogResult == false || !pathsToAdd.EmptyIfNull().Any())
            {
                return;
            }

            // Every new path gets the key "File or Path"; real keys such as File0 are assigned at
            // save time by GetEnginePropsFilesAndFolders, which uses only the values.
            pathsToAdd.ForEach(x => SelectedProtectedItem.FilesPaths.Add(new FilesPathsModel("File or Path",x)));
            // Enables SavePathsCommand and arms the save prompts in SelectionTabSelected and
            // OnDeactivateAsync.
            PathsAdded = true;
            return;
        }

        /// <summary>
        /// Returns a connection guid or an empty string; callers check with IsNullOrWhiteSpace and
        /// show their own message, while the failure paths here only log or show an error.
        /// </summary>
        private async Task<string> GetCurrentLiveConnectionGuid()
        {
            // With no connected session only a log line is written; the user sees no message from
            // this method.
            if (!_cometService.SessionIsConnected())
            {
                DocuBoardLogging.DocuBoardBllLogger.Info($"Device {_device.DeviceName}-{_device.DeviceI3D} is not online. Will be using default guid; Current User : {_username??"No User"}");
                return string.Empty;
            }

            // Lists every live-connected device of the session user, which is why the result is
            // filtered by this device's Comet guid below.
            var liveClients = await _cometService.ListLiveConnectedDevicesOfUser();
            if (!liveClients.IsSuccess)
            {
                _messageManager.ShowError("Failed to get live devices! "+liveClients.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return string.Empty;
            }

            // Matches the live connection by the device's Comet guid; the key of that entry is the
            // connection guid.
            var liveConnection = liveClients.Data?.FirstOrDefault(x => x.Value.DeviceID == _device.CometDeviceGuid);
            if (liveConnection.HasValue)
            {
                return liveConnection.Value.Key;
            }

            _messageManager.ShowError("Failed to get live connection","Error",
                MessageBoxButton.OK,MessageBoxImage.Error);
            return string.Empty;
        }

        /// <summary>
        /// Triggers a one-off backup of the selected item on the live device into a vault chosen
        /// from the profile's destinations.
        /// </summary>
        private async Task BackupSelectedProtectedItem()
        {
            var liveConnectionGuid = await GetCurrentLiveConnectionGuid();

            if (string.IsNullOrWhiteSpace(liveConnectionGuid))
            {
                _messageManager.Show("Device not Online","Device needs to be online to trigger a backup",MessageBoxButton.OK,MessageBoxImage.Information);
                return;
            }
            
            // Filled either directly from a single vault or by the SelectVaultViewModel callback.
            var destinationGuid = string.Empty;
            
            // With exactly one vault it is used without asking; with none, destinationGuid stays
            // empty and the method returns below.
            if (_userProfile.Destinations.Count == 1)
            {
                destinationGuid = _userProfile.Destinations.FirstOrDefault().Key;
            }
            else
            {
                // The dialog writes the picked vault guid into destinationGuid through the
                // callback.
                var selectVaultViewModel = new SelectVaultViewModel(_userProfile.Destinations,guid=>destinationGuid=guid);
            
                var windowSettings = WindowSettings.WithSize(330, 360, 330, 360);

                var dialogResult = await _windowManager.ShowDialogAsync(selectVaultViewModel, settings: windowSettings);

                // GetValueOrDefault treats null as false, so closing the dialog without a result
                // cancels the backup.
                if (!dialogResult.GetValueOrDefault())
                {
                    _messageManager.Show("Backup cancelled","Backup Task was cancelled",MessageBoxButton.OK,MessageBoxImage.Information);
                    return;
                }
            }

            // The vault dialog can close successfully without a pick, which leaves the guid empty.
            if (string.IsNullOrWhiteSpace(destinationGuid))
            {
                return;
            }
            
            // The selected item's SourceGuid identifies the protected item and destinationGuid the
            // vault to back up into.
            var result = await _cometService.InstructRunBackupCustom(liveConnectionGuid, SelectedProtectedItem.SourceGuid,destinationGuid,null);
            if (result.IsSuccess)
            {
                // The call can succeed at transport level yet carry a non-200 status, which is
                // reported as an error.
                if (result.Data?.Status == 200)
                {
                    _messageManager.Show("Backup triggered","Backup process triggered and will be executed soon!",MessageBoxButton.OK,MessageBoxImage.Information);
                    return;
                }
            }
            _messageManager.ShowError("There has been an error while trying to trigger the backup"+result.Message, "Error",
                MessageBoxButton.OK, MessageBoxImage.Error);
        }
        
        /// <summary>
        /// Restores the selected item either to its original location or to a folder picked on the
        /// device, using the vault, paths, snapshot and type chosen in the restore dialog.
        /// </summary>
        private async Task RestoreSelectedProtectedItem()
        {
            
            var liveConnectionGuid = await GetCurrentLiveConnectionGuid();

            if (string.IsNullOrWhiteSpace(liveConnectionGuid))
            {
                // Offline devices end the restore silently here; any message comes from
                // GetCurrentLiveConnectionGuid.
                return;
            }

            var destinationGuid = string.Empty;
            
            // Vault selection works as in BackupSelectedProtectedItem, with the same cancel
            // handling.
            if (_userProfile.Destinations.Count == 1)
            {
                destinationGuid = _userProfile.Destinations.FirstOrDefault().Key;
            }
            else
            {
                var selectVaultViewModel = new SelectVaultViewModel(_userProfile.Destinations,guid=>destinationGuid=guid);
            
                var windowSettings = WindowSettings.WithSize(330, 360, 330, 360);

                var dialogResult = await _windowManager.ShowDialogAsync(selectVaultViewModel, settings: windowSettings);

                if (!dialogResult.GetValueOrDefault())
                {
                    _messageManager.Show("Backup cancelled","Backup Task was cancelled",MessageBoxButton.OK,MessageBoxImage.Information);
                    return;
                }
            }
            // paths, selectedSnapshotId and backupType are filled by the restore dialog callback;
            // if it never runs they keep these defaults.
            var paths = new List<string>();

            var selectedSnapshotId = string.Empty;
            
            // The default FilesAndFolders maps to job type 0 in GetRestoreJobType.
            var backupType = BackupType.FilesAndFolders;
            
            // The callback argument carries paths, snapshotId and BackupType, which overwrite the
            // three locals above; paths are appended, not replaced.
            var restoreViewModel = new RmmBackupRestoreViewModel(_messageManager,_cometService, SelectedProtectedItem.SourceGuid,SelectedProtectedItem.Description,
                liveConnectionGuid, SelectedProtectedItem.BackupType, list =>
                {
                    paths.AddRange(list.paths);
                    selectedSnapshotId = list.snapshotId;
                    backupType = list.BackupType;
                },destinationGuid);
            // Initialize runs fire-and-forget so the dialog opens at once while data loads.
            restoreViewModel.Initialize().Forget();
            var result = await _windowManager.ShowRiverDialogAsync(restoreViewModel);
            // Only an explicit false cancels; a null dialog result continues with the restore.
            if (result==false)
            {
                return;
            }
            
            // The dialog's UseOriginalDestination flag chooses between restoring in place and
            // asking for a target folder.
            if (restoreViewModel.UseOriginalDestination)
            {
                // Files are overwritten in place whether or not they exist or are newer, and the
                // job type comes from the type the dialog reported.
                var restoreInfo =
                    new RestoreInformation()
                    {
                        LiveConnectionGuid = liveConnectionGuid,
                        ProtectedItemGuid = SelectedProtectedItem.SourceGuid,
                        DestinationGuid = destinationGuid,
                        RestoreJobAdvancedOptions = new RestoreJobAdvancedOptions
                        {
                            Type = GetRestoreJobType(backupType), OverwriteExistingFiles = true,
                            OverwriteIfNewer = true, DestIsOriginalLocation = true
                        }
                    };

                // Paths and SnapshotId are set only when the dialog supplied them; otherwise they
                // keep the RestoreInformation defaults.
                if (paths.EmptyIfNull().Any())
                {
                    restoreInfo.Paths = paths;
                }

                if (!string.IsNullOrWhiteSpace(selectedSnapshotId))
                {
                    restoreInfo.SnapshotId = selectedSnapshotId;
                }

                var restoreResult = await _cometService.RestoreProtectedItem(restoreInfo);

                if (restoreResult.IsSuccess)
                {
                    _messageManager.Show("Restore triggered","Restore Task has been triggered!",MessageBoxButton.OK,MessageBoxImage.Information);
                }
                else
                {
                    _messageManager.ShowError("There has been an error while triggering the restore process "+restoreResult.Message, "Error",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                // Collects the restore target picked in a second file browser.
                var customPath = new List<string>();
                
                // Here the browser is opened with false as its fourth argument, unlike the true
                // used when adding backup paths.
                var fileSystemViewModel = new FileBrowserViewModel(_device.DeviceName, liveConnectionGuid, _cometService,
                    false, list => { customPath.AddRange(list); });
                await fileSystemViewModel.Initialize();
                
                var windowSettings = WindowSettings.WithSize(520, 700, 350, 430);

                var dialogResult = await _windowManager.ShowDialogAsync(fileSystemViewModel, settings: windowSettings);

                // Only the first chosen path is used as DestPath; an empty entry anywhere cancels
                // the restore.
                if (dialogResult == false || !customPath.EmptyIfNull().Any() || customPath.Any(string.IsNullOrWhiteSpace))
                {
                    return;
                }
                
                // Same request as the original-location branch, except that DestIsOriginalLocation
                // is false and DestPath carries the chosen folder.
                var restoreInfo =
                    new RestoreInformation()
                    {
                        LiveConnectionGuid = liveConnectionGuid,
                        ProtectedItemGuid = SelectedProtectedItem.SourceGuid,
                        DestinationGuid = destinationGuid,
                        RestoreJobAdvancedOptions = new RestoreJobAdvancedOptions
                        {
                            Type = GetRestoreJobType(backupType), OverwriteExistingFiles = true,
                            OverwriteIfNewer = true, DestIsOriginalLocation = false,DestPath = customPath.FirstOrDefault()
                        }
                    };

                if (paths.EmptyIfNull().Any())
                {
                    restoreInfo.Paths = paths;
                }

                if (!string.IsNullOrWhiteSpace(selectedSnapshotId))
                {
                    restoreInfo.SnapshotId = selectedSnapshotId;
                }

                var restoreResult = await _cometService.RestoreProtectedItem(restoreInfo);
                
                if (restoreResult.IsSuccess)
                {
                    _messageManager.Show("Restore triggered","Restore Task has been triggered!",MessageBoxButton.OK,MessageBoxImage.Information);
                }
                else
                {
                    _messageManager.ShowError("There has been an error while triggering the restore process "+restoreResult.Message, "Error",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
                
            }
            

            return;
        }

        /// <summary>
        /// Maps the restore dialog's backup type to the integer job type sent as
        /// RestoreJobAdvancedOptions.Type.
        /// </summary>
        private static int GetRestoreJobType(BackupType backupType)
        {
            // Files-and-folders restores files; disk image and HyperV restore single files from
            // within the image (the restore dialog browses both the same way). Any other type
            // throws; CheckIfBackupTypeIsSupported lets none of them start.
            return backupType switch
            {
                BackupType.FilesAndFolders => 0,
                BackupType.DiskImage or BackupType.HyperV => 7,
                _ => throw new NotSupportedException(backupType.ToString())
            };
        }

        /// <summary>
        /// Creates a backup rule for the selected item in a chosen vault, adds it to both the
        /// profile and the item model, and posts the profile.
        /// </summary>
        private async Task AddBackupRule()
        {
            // One captured local time feeds both the description text and the two Unix timestamps,
            // so they always agree.
            var time = DateTime.Now;

            var destination = string.Empty;
            
            // A rule needs a CenterStor vault, so one is created and the profile reloaded before a
            // vault is picked.
            if (_userProfile.Destinations.All(type => type.Value.DestinationType != StorageType.CenterStor))
            {
                using (IsLoadingHelper.Set(x => IsLoading = x))
                {
                    await _createVault.Invoke();
                    // The result is ignored; a failed reload keeps the previous profile and hash,
                    // since LoadUserProfile clears them only on success.
                    await LoadUserProfile();
                }
            }


            // After a vault was created above there may be exactly one vault, which is then used
            // without asking.
            if (_userProfile.Destinations.Count == 1)
            {
                destination = _userProfile.Destinations.FirstOrDefault().Key;
            }
            else
            {
                var selectVaultViewModel = new SelectVaultViewModel(_userProfile.Destinations,guid=>destination=guid);
            
                var windowSettings = WindowSettings.WithSize(330, 360, 330, 360);

                var dialogResult = await _windowManager.ShowDialogAsync(selectVaultViewModel, settings: windowSettings);

                if (!dialogResult.GetValueOrDefault())
                {
                    _messageManager.Show("Backup cancelled","Backup Creation was cancelled!",MessageBoxButton.OK,MessageBoxImage.Information);
                    return;
                }
            }
            
            // The rule key is a new guid, and the same config object is shared by the profile and
            // the item model.
            var guid = Guid.NewGuid().ToString();
            // ToShortDateString and ToShortTimeString follow the current culture, so the
            // description text depends on the user's regional settings.
            var dateTimeDescriptionString = "Backup Rule created on "+time.ToShortDateString() + " at " + time.ToShortTimeString()+".";

            // Source ties the rule to the selected item; LoadDeviceBackupJobs regroups rules per
            // item by this value.
            var config = new BackupRuleConfig()
            {
                Description = dateTimeDescriptionString,
                CreateTime = (int)time.DateTimeToUnixTimeStamp(),
                ModifyTime = (int)time.DateTimeToUnixTimeStamp(),
                Source = _selectedProtectedItem.SourceGuid,
                Destination = destination,
                Schedules = new ObservableCollection<ScheduleConfig>(),
                EventTriggers = new BackupRuleEventTriggers()
            };

            // Dictionary.Add throws on a duplicate key, which the fresh guid avoids.
            _userProfile.BackupRules.Add(guid,config);
            
            // The rule is shown on the item at once, before the post completes.
            SelectedProtectedItem.BackupRules.Add(new BackupRuleConfigModel()
            {
                Key = guid,
                Value = config
            });

            // The hash from the last load is sent with the profile; after success the profile is
            // reloaded to pick up the new hash.
            var result = await _cometService.SetUserAccountProfile(_userProfile, _userProfileHash);
            
            // Only the profile and hash are refreshed; ProtectedItems and their rule models are
            // not rebuilt here.
            if(result.IsSuccess)
            {
                await LoadUserProfile();
            }
            else
            {
                _messageManager.ShowError(result.Message+Environment.NewLine+result.Data?.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Deletes the selected backup rule after confirmation; the command predicate ensures
        /// SelectedBackupRule is not null.
        /// </summary>
        private async Task RemoveBackupRule()
        {
            var result = _messageManager.Show("Remove Backup Rule","Are you sure that you want to delete the selected backup rule?",
                MessageBoxButton.YesNo,MessageBoxImage.Question);
            if (result!=MessageBoxResult.Yes)
            {
                return;
            }
            
            // The key is read once so both removals below match the same rule.
            var backupRuleGuid = _selectedBackupRule.Key;
            
            // The rule is removed from the item model and from the profile before the post, so
            // both reflect the removal even if the post fails.
            SelectedProtectedItem.BackupRules.RemoveWhere(x=>x.Key==backupRuleGuid);
            
            _userProfile.BackupRules.RemoveWhere(x=>x.Key==backupRuleGuid);
            
            var postResult = await _cometService.SetUserAccountProfile(_userProfile, _userProfileHash);
            
            if(postResult.IsSuccess)
            {
                await LoadUserProfile();
            }
            else
            {
                _messageManager.ShowError(postResult.Message+Environment.NewLine+postResult.Data?.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // Only the editor is cleared; SelectedBackupRule is left as it is.
            BackupRuleViewModel = null;

        }
        
        /// <summary>
        /// The command predicate ensures SelectedFilePath is not null.
        /// </summary>
        private void RemoveSelectedFilePath()
        {
            // Matches by value, so duplicates of the same path are all removed at once.
            SelectedProtectedItem.FilesPaths.RemoveWhere(x=>x.Value==SelectedFilePath.Value);
            // Marks the item dirty so SavePathsCommand is enabled and the save prompts appear.
            PathsAdded = true;
        }

        /// <summary>
        /// Shared by both save commands, by the save callbacks of the disk image and HyperV item
        /// models, and by the save prompts on tab change and deactivation.
        /// </summary>
        private async Task SaveEngineProps()
        {
            if (_selectedProtectedItem is null)
            {
                return;
            }
            // The profile is reloaded first so changes are applied to the current server copy with
            // a current hash; any unsaved in-memory profile edits are replaced by it.
            var fetchResult = await LoadUserProfile();
            if (!fetchResult.IsSuccess)
            {
                return;
            }

            // Commands is separate from the profile, so command edits survive the reload above and
            // are written into the freshly loaded source here.
            GetCommands();
            
            switch (_selectedProtectedItem.BackupType)
            {
                case BackupType.FilesAndFolders:
                    // The source must still exist after the reload, otherwise Value is null and
                    // this throws.
                    _userProfile.Sources.FirstOrDefault(x => x.Key == _selectedProtectedItem.SourceGuid).Value.EngineProps = GetEnginePropsFilesAndFolders(_selectedProtectedItem.FilesPathsOptions,_selectedProtectedItem.FilesPaths);
                    // Only the FilesAndFolders case clears the dirty flag; disk image and HyperV
                    // saves leave PathsAdded unchanged.
                    PathsAdded = false;
                    break;
                // DiskImage needs the item's DiskImageProtectedItemViewModel, built later on a
                // background task by LoadDeviceBackupJobs.
                case BackupType.DiskImage:
                    _userProfile.Sources.FirstOrDefault(x => x.Key == _selectedProtectedItem.SourceGuid).Value.EngineProps = GetEnginePropsDiskImage(_selectedProtectedItem.DiskImageProtectedItemViewModel);
                    break;
                case BackupType.HyperV:
                    _userProfile.Sources.FirstOrDefault(x => x.Key == _selectedProtectedItem.SourceGuid).Value.EngineProps = GetEnginePropsHyperV(_selectedProtectedItem.HyperVProtectedItemViewModel);
                    break;
                default:
                    // Only the three editable types can be saved; other engine types throw.
                    throw new ArgumentOutOfRangeException();
            }

            // The reload that follows runs whether or not this post succeeds.
            var postResult = await _cometService.SetUserAccountProfile(this._userProfile, _userProfileHash);
            if (!postResult.IsSuccess)
            {
                _messageManager.ShowError(postResult.Message+Environment.NewLine+postResult.Data?.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
            
            // A full reload rebuilds ProtectedItems, replacing every item model.
            Initialize().Forget();
        }

        /// <summary>
        /// Removes the selected protected item from the profile and view after a confirmation box.
        /// </summary>
        private async Task RemoveSelectedProtectedItem()
        {
            var result = _messageManager.Show("Remove Protected Item",
                "Are you sure you want to remove the selected protected item?", MessageBoxButton.YesNo, MessageBoxImage.None);

            // Only No cancels; closing the box any other way removes the item.
            if (result == MessageBoxResult.No)
            {
                return;
            }
            
            // The item is removed locally before the save, so a failed save leaves it missing from
            // the view until the next reload.
            _userProfile.Sources.RemoveWhere(x => x.Key == _selectedProtectedItem.SourceGuid);
            // _selectedProtectedItem still refers to the removed model until Initialize selects a
            // new item.
            ProtectedItems.RemoveWhere(x => x.SourceGuid==_selectedProtectedItem.SourceGuid);
            var postResult = await _cometService.SetUserAccountProfile(this._userProfile, _userProfileHash);
            if (postResult.IsSuccess)
            {
                // A successful post reloads everything, which also moves the selection to an item
                // that still exists.
                Initialize().Forget();
            }
            else
            {
                _messageManager.ShowError(postResult.Message+Environment.NewLine+postResult.Data?.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Caliburn's ShowWindowAsync opens a non-modal window, so the vault window's save callback
        /// can run after this method has returned.
        /// </summary>
        private async Task OpenStorageVaultManagement()
        {
            // SaveActionStorageVaults receives the edited vault configs and the guids of newly
            // added vaults.
            var vm = new StorageVaultManagementViewModel(_userProfile.Destinations, SaveActionStorageVaults);
            var windowSettings = WindowSettings.WithSize(650, 400, 650, 400);
            await _windowManager.ShowWindowAsync(vm,settings:windowSettings);
        }

        /// <summary>
        /// The view model is initialized before the dialog opens; changes are saved through
        /// ChangedAction, not through the dialog result, which is not read.
        /// </summary>
        private async Task OpenStorageVaultRetentionManagement()
        {
            var viewModel = new StorageVaultRetentionManagementViewModel(_userProfile.Destinations,ChangedAction,_messageManager);
            
            await viewModel.Initialize();

            var result = await _windowManager.ShowRiverDialogAsync(viewModel);
        }

        /// <summary>
        /// async void, so exceptions here are not observed by a caller. The profile is saved first;
        /// the flag in Item1 then asks for the retention policy to be applied on the live device
        /// for the vaults in Item2.
        /// </summary>
        private async void ChangedAction((bool, List<string>) param)
        {
            // Runs before the post so that whatever the open rule editor writes is included.
            BackupRuleViewModel?.SetBackupRuleConfig();
            var postResult = await _cometService.SetUserAccountProfile(this._userProfile, _userProfileHash);
            if (!postResult.IsSuccess)
            {
                _messageManager.ShowError(postResult.Message+Environment.NewLine+postResult.Data?.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
            // The reload runs even after a failed post, which restores the server copy in memory.
            await LoadUserProfile();

            if (!param.Item1)
            {
                return;
            }
            
            var liveConnectionGuid = await GetCurrentLiveConnectionGuid();

            if (string.IsNullOrWhiteSpace(liveConnectionGuid))
            {
                _messageManager.Show("Device not Online","Device needs to be online to trigger a retention policy",MessageBoxButton.OK,MessageBoxImage.Information);
                return;
            }
            
            // The live connection guid is wrapped into a one-element list and sent with the vault
            // guids from Item2 in the force-retention event, with this view model as sender.
            RmmBackupEventHelper.InvokeForceApplyRetentionPolicy(this,new ForceApplyRetentionPolicyEventArgs(liveConnectionGuid.ObjectToList(),param.Item2));
        }
        
        /// <summary>
        /// async void callback from the vault window. The profile is saved first, then each new
        /// vault is tested against the live device; a failed test is only logged.
        /// </summary>
        private async void SaveActionStorageVaults(Dictionary<string, DestinationConfig> destinationConfigs,
            List<string> newVaultGuids)
        {
            // Same pre-save step as in ChangedAction.
            BackupRuleViewModel?.SetBackupRuleConfig();
            var postResult = await _cometService.SetUserAccountProfile(this._userProfile, _userProfileHash);
            if (!postResult.IsSuccess)
            {
                _messageManager.ShowError(postResult.Message+Environment.NewLine+postResult.Data?.Message, "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
            
            // A null list is treated as empty, so no vault is tested.
            foreach (var vaultGuid in newVaultGuids.EmptyIfNull())
            {
                try
                {
                    // The live guid is fetched again for each vault; a vault guid missing from
                    // destinationConfigs gives a null config, and any exception is logged and the
                    // loop continues.
                    var result = await _cometService.TestBucketConnectionEndUser(
                        await GetCurrentLiveConnectionGuid(),
                        destinationConfigs.FirstOrDefault(x => x.Key == vaultGuid).Value);
                }
                catch (Exception e)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error("Bucket initialization failed - "+e.Message);
                }
            }
            
            // The reload runs after all tests, whatever the post and test results were.
            await LoadUserProfile();
        }

        /// <summary>
        /// Adds a new protected item for this device from an engine mode and name chosen in a
        /// dialog, then posts the profile and reloads.
        /// </summary>
        private async Task AddProtectedItem()
        {
            var selectedEngineMode = string.Empty;
            var protectedItemName = string.Empty;
            var viewModel = new SelectEngineViewModel((engineMode,name) =>
            {
                selectedEngineMode = engineMode;
                protectedItemName = name;
            },_isHyperV);
            var windowSettings = WindowSettings.WithSize(350, 200, 350, 200);
            var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);
            // Only false cancels; with null the values written by the callback, possibly still
            // empty, are used as they stand.
            if (dialogResult == false)
            {
                return;
            }
            
            var time = DateTime.Now;
            // One timestamp is used for both create and modify time; the cast to int limits it to
            // 32-bit seconds.
            var timeStamp = (int)time.DateTimeToUnixTimeStamp();
            // The new source key is a random guid; OwnerDevice ties it to this device, so
            // LoadDeviceBackupJobs lists it after the reload.
            _userProfile.Sources.Add(Guid.NewGuid().ToString(),new SourceConfig()
            {
                Engine = selectedEngineMode,
                Description = protectedItemName,
                OwnerDevice = _device.CometDeviceGuid,
                CreateTime = timeStamp,
                ModifyTime = timeStamp,
                EngineProps = new Dictionary<string, string>(GetEngineProps(selectedEngineMode))
            });
            
            // On failure the new source stays in the in-memory profile until the next successful
            // load.
            var postResult = await _cometService.SetUserAccountProfile(_userProfile, _userProfileHash);
            if (postResult.IsSuccess)
            {
                Initialize().Forget();
            }
            else
            {
                _messageManager.ShowError(postResult.Message+Environment.NewLine+postResult.Data?.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Gives the default engine properties for a new item: VSS on for "file:winfile", VSS
        /// writers on for "file:winvss" and none for "file:hv".
        /// </summary>
        private Dictionary<string, string> GetEngineProps(string engine)
        {
            Dictionary<string, string> props;
            switch (engine)
            {
                // Defaults per engine for a new item; an unknown engine throws.
                case "file:winfile":
                    props = new Dictionary<string, string>
                    {
                        { "WIN32_USE_VSS", "true" }
                    };
                    break;
                case "file:winvss":
                    props = new Dictionary<string, string>
                    {
                        {"VSS_ENABLE_WRITERS", "true" }
                    };
                    break;
                case "file:hv":
                    props = new Dictionary<string, string>();
                    break;
                // The exception type comes from Microsoft.SqlServer.Management.Common, imported
                // above.
                default: throw new Microsoft.SqlServer.Management.Common.InvalidArgumentException();
            }

            return props;
        }
        
        private Dictionary<string, string> GetEnginePropsFilesAndFolders(FilesPathsOptionsModel options, IEnumerable<FilesPathsModel> paths)
        {
            var counter = 0;
            // Path keys are renumbered from zero on every save, as File0, File1, File2 for three
            // paths, so removing a path shifts the keys of all paths after it. The counter is
            // captured by the lambda and advances once per path in enumeration order.
            var props = paths.ToDictionary(model => "File"+counter++, 
                model => model.Value);
            
            // None of the option keys contains "file", so they never collide with the numbered
            // path keys, and on reload they are sorted back into options.
            if (options.USE_WIN_VSS)
            {
                props.Add("WIN32_USE_VSS","true");
            }

            if (options.CONFIRM_EFS)
            {
                props.Add("SCAN_EFS","true");
            }

            if (options.RESCAN_UNCHANGED)
            {
                props.Add("INCREMENTAL_FULLREADS","true");
            }
            
            return props;
        }
        /// <summary>
        /// The disk image item model builds its own engine properties; this only forwards the call.
        /// </summary>
        private Dictionary<string, string> GetEnginePropsDiskImage(DiskImageProtectedItemViewModel diskImageProtectedItemViewModel)
        {
            return diskImageProtectedItemViewModel.GetEngineProps();
        }

        /// <summary>
        /// Forwards to the HyperV item model in the same way.
        /// </summary>
        private Dictionary<string, string> GetEnginePropsHyperV(HyperVProtectedItemViewModel hyperVProtectedItemViewModel)
        {
            return hyperVProtectedItemViewModel.GetEngineProps();
        }

        /// <summary>
        /// Entry point called with the base Comet service; the session for _username must be opened
        /// before any profile or device call.
        /// </summary>
        public override async Task GetUserSession(ICometService cometService)
        {
            _cometService = cometService;
            
            // The service returned by GetUserSession replaces the one passed in, and it is used
            // for all later calls.
            var sessionResult = await _cometService.GetUserSession(_username);
            if (!sessionResult.IsSuccess)
            {
                IsLoading = false;
                return;
            }

            _cometService = sessionResult.Data;

            // Initialize is not awaited, so this method returns while the profile is still
            // loading.
            Initialize().Forget();
        }

        /// <summary>
        /// Only active disk image item models are deactivated; HyperV item models are not touched
        /// here.
        /// </summary>
        public override Task DeactivateViews()
        {
            if (!ProtectedItems.EmptyIfNull().Any())
            {
                return Task.CompletedTask;
            }
			// Deactivation is started but not awaited, so the method returns before the views
			// finish closing.
			ProtectedItems.EmptyIfNull().Where(x => x.DiskImageProtectedItemViewModel?.IsActive ?? false).ForEach(x => x.DiskImageProtectedItemViewModel.DeactivateAsync(true));
			return Task.CompletedTask;
        }
        /// <summary>
        /// Builds one model per source of this device; loading needs a loaded profile and stops
        /// with an exception on any unknown engine string.
        /// </summary>
        private void LoadDeviceBackupJobs( int selectedIndex)
        {
            var sources = _userProfile?.Sources.Where(x => x.Value.OwnerDevice == _device.CometDeviceGuid)
                .ToList();
            // A null profile makes sources null and this Select throws, so the profile must be
            // loaded first.
            ProtectedItems = sources.Select(x =>
            {
                var backupType = GetBackupType(x.Value.Engine);
                // Engine props whose key contains "file" in any case are treated as paths and
                // everything else as options, so an option key containing that text would be shown
                // and saved as a path.
                var options = new List<FilesPathsModel>(
                    x.Value.EngineProps.Where(z=>!z.Key.ToLower().Contains("file")).Select(y => new FilesPathsModel(y.Key, y.Value)));
                // Statistics.LastBackupJob is read without null checks, so every source of the
                // device must carry statistics with a last backup job.
                var model = new DeviceBackupJobsModel
                {
                    Description = x.Value.Description,
                    SourceGuid = x.Key,
                    JobGuid = x.Value.Statistics.LastBackupJob.GUID,
                    BackupType = backupType,
                    FilesPaths = new ObservableCollection<FilesPathsModel>(x.Value.EngineProps.Where(z => z.Key.ToLower().Contains("file"))
                        .Select(y => new FilesPathsModel(y.Key,y.Value))),
                    Statistics = x.Value.Statistics,
                    BackupRules = _userProfile.BackupRules.Where(y => y.Value.Source == x.Key)
                        .Select(z => new BackupRuleConfigModel()
                        {
                            Key = z.Key,
                            Value = z.Value
                        }).ToObservableCollection(),
                    PreExec = x.Value.PreExec.ToObservableCollection(),
                    ThawExec = x.Value.ThawExec.ToObservableCollection(),
                    PostExec = x.Value.PostExec.ToObservableCollection()
                };
                // Each type gets its editor differently: FilesAndFolders at once, DiskImage after
                // a device query, HyperV from the cached VM list.
                switch (backupType)
                {
                    case BackupType.FilesAndFolders:
                        // Options are engine props without "file" in the key, for example
                        // WIN32_USE_VSS from {File0, WIN32_USE_VSS}; changing one marks the item
                        // dirty through the callback.
                        model.FilesPathsOptions = new FilesPathsOptionsModel(options,()=>PathsAdded = true);
                        break;
                    case BackupType.DiskImage:
						// Disk image view models are built on a background task, so
						// DiskImageProtectedItemViewModel stays null until the device answers and
						// may still be null when SaveEngineProps or DeactivateViews run.
						Task.Run(async () =>
                        {
                            await GetDiskImageProtectedItemViewModel(model,
                                new DiskImageOptions(options, () => PathsAdded = true));
                        });
                        break;
                    case BackupType.HyperV:
                        // Requires _hyperVAvailableVms to be set by CheckIfDeviceIsHyperV before
                        // items load; it stays null when the device is offline or has no VMs.
                        model.HyperVProtectedItemViewModel = new HyperVProtectedItemViewModel().Initialize(options,_hyperVAvailableVms,()=>SaveEngineProps().Forget());
                        break;
                    default:
                        // Other supported types are listed without an editor model and only
                        // logged.
                        DocuBoardLogging.DocuBoardBllLogger.Info($"No special handling of {backupType} configured");
                        break;
                }
                return model;
            }).OrderBy(x => x.Description).ToObservableCollection();

            // Every rule of every item is passed to CheckForWeeklySchedules after the list is
            // built; _protectedItems is the same collection just assigned to ProtectedItems.
            if (ProtectedItems.Any())
            {
                _protectedItems.Where(x=>x.BackupRules.EmptyIfNull().Any()).ForEach(x=>
                {
                    x.BackupRules.ForEach(rule =>
                    {
                        CometBackupApi.Helper.BackupRuleHelper.CheckForWeeklySchedules(rule.Value);
                    });
                });
            }
            
            // A stored index above zero is used as-is, so it must still be within ProtectedItems
            // after a reload; index zero and an empty list both fall to FirstOrDefault, which
            // yields null when nothing is loaded.
            SelectedProtectedItem = selectedIndex > 0 ? ProtectedItems[selectedIndex] : ProtectedItems.FirstOrDefault();
        }

        /// <summary>
        /// Accepts exactly the types that GetRestoreJobType maps, so an enabled restore never
        /// reaches its throwing branch.
        /// </summary>
        private bool CheckIfBackupTypeIsSupported(BackupType backupType)
        {
            return backupType == BackupType.DiskImage || backupType == BackupType.HyperV || backupType == BackupType.FilesAndFolders;
        }

        /// <summary>
        /// Runs on a thread-pool thread because LoadDeviceBackupJobs starts it with Task.Run; it
        /// sets the item's disk image model and may set DeviceOffline from there.
        /// </summary>
        private async Task GetDiskImageProtectedItemViewModel(DeviceBackupJobsModel jobModel, DiskImageOptions options)
        {
            // The live guid is fetched per disk image item; when the device is offline an empty
            // guid is sent and the failure is handled below.
            var diskResult = await _cometService.RequestFileInformation(await GetCurrentLiveConnectionGuid());
            if (!diskResult.IsSuccess || diskResult.Data.Status != 200)
            {
                // Any failure to read disk information marks the whole device offline, which
                // disables SaveDisksCommand for every item.
                DeviceOffline = true;
                return;
            }
            // DeviceOffline is passed as it is at this moment; later changes of the flag do not
            // reach this model.
            jobModel.DiskImageProtectedItemViewModel = new DiskImageProtectedItemViewModel().Initialize(
                jobModel.FilesPaths, diskResult.Data.Disks, options,DeviceOffline,
                () => SaveEngineProps().Forget());

            if (jobModel.DiskImageProtectedItemViewModel == null)
            {
                return;
            }
            // Activation starts only after the model is stored, so DeactivateViews can find it
            // through IsActive.
            await jobModel.DiskImageProtectedItemViewModel.ActivateAsync();
        }

        private BackupType GetBackupType(string valueEngine)
        {
            // Unknown engine strings throw, which aborts loading of all items on the device.
            return valueEngine switch
            {

                "file:winfile" => BackupType.FilesAndFolders,
                "file:winvss" => BackupType.DiskImage,
                "file:hv" => BackupType.HyperV,
                "file:mssql" => BackupType.MsSql,
                "file:stdout" => BackupType.StdOut,
                "file:mysql" => BackupType.MySql,
                "file:systemstate" => BackupType.SystemState,
                "file:winsystem" => BackupType.WindowsSystem,
                "file:exchange" => BackupType.Exchange,
                "file:winvssmetadata" => BackupType.VssWriter,
                "file:mongodb" => BackupType.MongoDb,
                "file:o365" => BackupType.O365,
                "file:evteto" => BackupType.EvteTo,
                _ => throw new NotSupportedException("Unknown ValueEngine-Property: " + valueEngine)
            };
        }
        
        /// <summary>
        /// Reloads the profile and hash into the fields; on failure it shows the error and keeps
        /// both previous values, returning an error Result that Initialize and SaveEngineProps
        /// check.
        /// </summary>
        private async Task<DocuBoard.Common.Helper.Result> LoadUserProfile()
        {
            var userProfileResult = await _cometService.GetUserAccountProfile();

            if (userProfileResult.IsSuccess)
            {
                // Fields are cleared first so a stale hash is never kept alongside the new
                // profile.
                UserProfile = null;
                _userProfileHash = string.Empty;
                
                UserProfile = userProfileResult.Data.Profile;
                _userProfileHash = userProfileResult.Data.ProfileHash;
                return DocuBoard.Common.Helper.Result.AsSuccess();
            }

            // The error box is shown here, so callers return without a message of their own.
            _messageManager.ShowError(userProfileResult.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            return DocuBoard.Common.Helper.Result.AsError(userProfileResult.Message);
        }

        /// <summary>
        /// Set raises change notification only when a different collection is assigned, as
        /// LoadDeviceBackupJobs always does.
        /// </summary>
        public ObservableCollection<DeviceBackupJobsModel> ProtectedItems
        {
            get => _protectedItems;
            set => Set(ref _protectedItems ,value);
        }

        /// <summary>
        /// A plain auto-property without change notification; LoadDeviceBackupJobs uses it as an
        /// index only when it is above zero.
        /// </summary>
        public int SelectedProtectedItemIndex { get; set; }

        /// <summary>
        /// Setting this is the only path that saves a renamed item, rebuilds the rule editor and
        /// refreshes Commands for the new selection.
        /// </summary>
        public DeviceBackupJobsModel SelectedProtectedItem
        {
            get => _selectedProtectedItem;
            set
            {
                // Leaving an item that is in edit mode saves its new name before the selection
                // moves, because afterwards _selectedProtectedItem points at the new item.
                if (_selectedProtectedItem is {EditMode: true})
                {
                    _selectedProtectedItem.EditMode = false;
                    SaveNameChanged(_selectedProtectedItem.SourceGuid, _selectedProtectedItem.Description).Forget();
                }
                Set(ref _selectedProtectedItem, value);
                BackupRuleViewModel = null;
                // Setting the rule here rebuilds BackupRuleViewModel for the first rule; when the
                // item has no rules it stays null because the line above cleared it.
                SelectedBackupRule = _selectedProtectedItem?.BackupRules.EmptyIfNull().Any() == true ? 
                    _selectedProtectedItem.BackupRules.FirstOrDefault() : null;
                if (_selectedProtectedItem != null)
                {
                    // A null selection leaves the previous Commands list in place.
                    SetCommands();
                }
            }
        }

        public BackupRuleConfigModel SelectedBackupRule
        {
            get => _selectedBackupRule;
            set
            {
                // The field is assigned before the null check, so Set below sees no change and
                // raises no property notification; a null value only clears the field and leaves
                // BackupRuleViewModel as it was.
                _selectedBackupRule = value;
                if (_selectedBackupRule is null)
                {
                    return;
                }
                Set(ref _selectedBackupRule, value);
                // A rule whose vault is missing from the profile gets a null destination, so the
                // editor receives a null vault description.
                var destination = _userProfile.Destinations
                    .FirstOrDefault(x => x.Key == value.Value.Destination).Value;

                // Reads _selectedProtectedItem.Description, so a rule can only be selected while
                // an item is selected.
                BackupRuleViewModel = new BackupRuleViewModel(_selectedBackupRule, _selectedProtectedItem.Description,
                    destination?.Description, SaveChangesToBackupRuleConfig);
            }
        }

        /// <summary>
        /// Called by the rule editor to save one rule; the old entry is removed first so Add does
        /// not throw on the existing key.
        /// </summary>
        private async Task SaveChangesToBackupRuleConfig(BackupRuleConfig config, string backupRuleGuid)
        {
            _userProfile.BackupRules.RemoveWhere(x => x.Key == backupRuleGuid);
            
            _userProfile.BackupRules.Add(backupRuleGuid, config);
            
            // Pending command edits of the selected item are saved with the rule.
            GetCommands();
            
            var result = await _cometService.SetUserAccountProfile(_userProfile, _userProfileHash);

            if (!result.IsSuccess)
            {
                _messageManager.ShowError(result.Message+Environment.NewLine+result.Data?.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // The full reload rebuilds ProtectedItems and the rule editor from the server copy.
            Initialize().Forget();
        }

        /// <summary>
        /// Started fire-and-forget from the SelectedProtectedItem setter; the source must still be
        /// in the profile, otherwise Value is null and the assignment throws.
        /// </summary>
        private async Task SaveNameChanged(string sourceGuid, string newName)
        {
            // The new name is written into the shared profile before the post, so it stays in
            // memory even if the post fails.
            _userProfile.Sources.FirstOrDefault(x => x.Key == sourceGuid).Value.Description = newName;
            var postResult = await _cometService.SetUserAccountProfile(_userProfile, _userProfileHash);

            if (postResult.IsSuccess)
            {
                Initialize().Forget();
            }
            else
            {
                _messageManager.ShowError(postResult.Message+Environment.NewLine+postResult.Data?.Message, "Error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Null while no rule is selected or after a rule is removed; replaced whenever
        /// SelectedBackupRule gets a non-null rule.
        /// </summary>
        public BackupRuleViewModel BackupRuleViewModel
        {
            get => _backupRuleViewModel;
            set => Set(ref _backupRuleViewModel,value);
        }

        /// <summary>
        /// A plain auto-property; RemoveSelectedFilePathCommand reads it through its predicate.
        /// </summary>
        public FilesPathsModel SelectedFilePath { get; set; }

        /// <summary>
        /// Set raises notification, so bound controls update, while the command predicates read the
        /// value when they are queried.
        /// </summary>
        public bool PathsAdded
        {
            get => _pathsAdded;
            set => Set(ref _pathsAdded,value);
        }

        /// <summary>
        /// Read by the SaveDisksCommand predicate; set from a background task in
        /// GetDiskImageProtectedItemViewModel.
        /// </summary>
        public bool DeviceOffline
        {
            get => _deviceOffline;
            set => Set(ref _deviceOffline,value);
        }

        /// <summary>
        /// Same field as _userProfile; LoadUserProfile writes through this property so bindings are
        /// notified.
        /// </summary>
        public UserProfileConfig UserProfile
        {
            get => _userProfile;
            set => Set(ref _userProfile, value);
        }

        /// <summary>
        /// The prompt runs inside the setter, so the message box appears while the tab change is
        /// being applied.
        /// </summary>
        public bool SelectionTabSelected
        {
            get => _selectionTabSelected;
            set
            {
                // Leaving the selection tab with unsaved path changes asks to save; entering it
                // does nothing.
                Set(ref _selectionTabSelected, value);
                if (value)
                {
                    return;
                }

                if (!PathsAdded)
                {
                    return;
                }
                var result = _messageManager.Show("Save Changes", "Save Changes made to selected job?",
                    MessageBoxButton.YesNo, MessageBoxImage.Information);

                if (result != MessageBoxResult.Yes)
                {
                    return;
                }

                SaveEngineProps().Forget();
            }
        }

        /// <summary>
        /// Without change notification; EditRmmBackupCommandCommand and
        /// RemoveRmmBackupCommandCommand check it for null through their predicates.
        /// </summary>
        public CommandModel SelectedCommand { get; set; }

        /// <summary>
        /// Replaced on each selection change by SetCommands; the three command methods edit it in
        /// place.
        /// </summary>
        public ObservableCollection<CommandModel> Commands
        {
            get => _commands;
            set => Set(ref _commands, value);
        }

        #region Commands

        /// <summary>
        /// Each command property is assigned once in InitCommands.
        /// </summary>
        public ICommand SavePathsCommand { get; set; }

        public ICommand SaveDisksCommand { get; set; }

        public ICommand AddPathCommand { get; set; }

        public ICommand SearchDeviceFilesystemCommand { get; set; }

        public ICommand AddProtectedItemCommand { get; set; }

        public ICommand RemoveSelectedProtectedItemCommand { get; set; }

        public ICommand OpenStorageVaultManagementCommand { get; set; }

        public ICommand OpenStorageVaultRetentionManagementCommand { get; set; }

        public ICommand AddBackupRuleCommand { get; set; }

        public ICommand RemoveRemoveBackupRuleCommand { get; set; }

        public ICommand RemoveSelectedFilePathCommand { get; set; }

        public ICommand BackupSelectedProtectedItemCommand { get; set; }

        public ICommand RestoreSelectedProtectedItemCommand { get; set; }

        public ICommand EditRmmBackupCommandCommand { get;set; }
        
        public ICommand RemoveRmmBackupCommandCommand { get; set; }
        
        public ICommand AddRmmBackupCommandCommand { get; set; }
        #endregion
        
        /// <summary>
        /// Same save prompt as SelectionTabSelected; the save is started but not awaited, so
        /// deactivation continues before the post completes.
        /// </summary>
        protected override Task OnDeactivateAsync(bool close, CancellationToken cancellationToken)
        {
            // Not awaited; the returned task is already complete.
            DeactivateViews();
            if (!PathsAdded)
            {
                return Task.CompletedTask;
            }
            var result = _messageManager.Show("Save Changes", "Save Changes made to selected job?",
                MessageBoxButton.YesNo, MessageBoxImage.Information);

            if (result != MessageBoxResult.Yes)
            {
                return Task.CompletedTask;
            }

            SaveEngineProps().Forget();
            // The base is called only when the user chose to save; the other paths return without
            // calling it.
            return base.OnDeactivateAsync(close, cancellationToken);
        }
    }
}
