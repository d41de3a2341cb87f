/*
 * Builds linked trees of AD users, AD groups, local groups and devices for one customer and hands
 * them to two child views. Initialize first runs four loaders at the same time. Each loader fills
 * private lists from the asset management services in batched requests and shows its own error
 * through the message manager. Only when all four succeed does InitializeTree turn the lists into
 * tree items on background tasks. It then links them in three sorted merge passes: local group
 * members, AD group nesting and AD user membership. After that, LoadAllPermissionsCommand can
 * expand every unfinished device exactly once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.General;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AuthorisationAnalysis.FolderToUser;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.DeviceTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.GroupTreeItem;
using DocuBoard.WPF.Views.AuthorisationAnalysis.UserToFolder.TreeItems.UserTreeItem;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis
{
    /// <summary>
    /// Caliburn.Micro Screen whose state is filled by Initialize; each run of the Create methods
    /// replaces the tree item lists rather than merging into them.
    /// </summary>
    public class AuthorisationAnalysisViewModel : Screen
    {
        private readonly IAssetManagementAdServerService _adServerService;
        private readonly IAssetManagementFolderService _assetManagementFolderService;
        private readonly IAssetManagementServerService _managementServerService;
        /// <summary>
        /// Passed into every tree item this class creates, so all items share one aggregator.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;
        private readonly IMessageManager _messageManager;

        #region private fields

        /// <summary>
        /// Raw lists filled by the loaders in LoadData and read afterwards by the Create and Set
        /// methods in InitializeTree.
        /// </summary>
        private List<AssetManagementADGroupDTO> _adGroups;
        private List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementADGroupToGroupDTO> _adGroupToGroup;
        private List<AssetManagementADUserDTO> _adUsers;
        /// <summary>
        /// Kept from Initialize so InitializeTree can pass the same customer to both child view
        /// models.
        /// </summary>
        private int _customerI3D;

        private List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.FolderInformation.AssetManagementFolderInformationShortDTO> _rootFolderInformations;
        private List<AssetManagementFolderPermissionDTO> _rootFolderPermissions;
        private bool _isLoadingData;

        private List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementLocalGroupDTO> _localGroups;
        private List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementLocalGroupAssignedDTO> _localGroupsAssignments;

        private AuthorisationAnalysisViewTyp _selectedView;
        private List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementADUserToGroupDTO> _userToGroups;

        private bool _isProcessingData;

        private List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementDeviceWithOsDTO> _devicesWithOs;

        private string _isPorcessingDataString;

        /// <summary>
        /// Set only at the end of InitializeTree; until then CanLoadAllPermissions returns false.
        /// </summary>
        private bool _dataIsAvailable;

        /// <summary>
        /// Set on the first run of LoadAllPermissions, after which the command stays disabled for
        /// this instance.
        /// </summary>
        private bool _allPermissionWasLoaded;

        #endregion private fields

        #region Ctor

        /// <summary>
        /// Only stores dependencies, sets the title and builds the command; the two child view
        /// models are not created here and must be assigned before InitializeTree reaches its last
        /// step.
        /// </summary>
        public AuthorisationAnalysisViewModel(
            IAssetManagementFolderService assetManagementFolderService,
            IMessageManager messageManager,
            IAssetManagementAdServerService adServerService,
            IAssetManagementServerService managementServerService,
            IEventAggregator eventAggregator)
        {
            _assetManagementFolderService = assetManagementFolderService;
            _messageManager = messageManager;
            _adServerService = adServerService;
            _managementServerService = managementServerService;
            _eventAggregator = eventAggregator;

            DisplayName = LocalizedStrings.AuthorisationAnalysisViewModel_NTFSSecurity;

            InitializeCommands();
        }

        #endregion Ctor

        #region Command properties

        public ICommand LoadAllPermissionsCommand { get; private set; }

        #endregion Command properties

        #region Public properties

        /// <summary>
        /// The setter also raises a change for SelectedView, because SelectedView is computed from
        /// this value and has no setter of its own.
        /// </summary>
        public AuthorisationAnalysisViewTyp SelectedViewTyp
        {
            get => _selectedView;
            set
            {
                _selectedView = value;
                NotifyOfPropertyChange(() => SelectedViewTyp);
                NotifyOfPropertyChange(() => SelectedView);
            }
        }

        /// <summary>
        /// UserToFolder returns that child; every other enum value falls through to
        /// FolderToUserViewModel, and null is returned if the chosen child was never assigned.
        /// </summary>
        public object SelectedView
        {
            get
            {
                if (SelectedViewTyp == AuthorisationAnalysisViewTyp.UserToFolder)
                {
                    return UserToFolderViewModel;
                }
                return FolderToUserViewModel;
            }
        }

        public FolderToUserViewModel FolderToUserViewModel { get; set; }

        public UserToFolderViewModel UserToFolderViewModel { get; set; }

        /// <summary>
        /// True only while LoadData awaits the four loaders.
        /// </summary>
        public bool IsLoadingData
        {
            get => _isLoadingData;
            set
            {
                _isLoadingData = value;
                NotifyOfPropertyChange(() => IsLoadingData);
            }
        }

        /// <summary>
        /// True for the whole InitializeTree run, while IsPorcessingDataString names the current
        /// step.
        /// </summary>
        public bool IsProcessingData
        {
            get => _isProcessingData;
            set
            {
                _isProcessingData = value;
                NotifyOfPropertyChange(() => IsProcessingData);
            }
        }

        public string IsPorcessingDataString
        {
            get => _isPorcessingDataString;
            set
            {
                _isPorcessingDataString = value;
                NotifyOfPropertyChange(() => IsPorcessingDataString);
            }
        }

        #endregion Public properties

        private void InitializeCommands()
        {
            // DelegateCommand uses CanLoadAllPermissions as its CanExecute, and LoadAllPermissions
            // checks it again itself.
            LoadAllPermissionsCommand = new DelegateCommand(LoadAllPermissions, CanLoadAllPermissions);
        }

        /// <summary>
        /// Enabled only when the tree has been built and the command has not run yet.
        /// </summary>
        private bool CanLoadAllPermissions()
        {
            if (_allPermissionWasLoaded)
            {
                return false;
            }

            return _dataIsAvailable;
        }

        /// <summary>
        /// Picks only devices whose folder information is neither calculated nor calculating. With
        /// five devices, two done and one busy, two are expanded. Each picked device gets
        /// DeviceOnPropertyChanged, which collapses it again later.
        /// </summary>
        private void LoadAllPermissions()
        {
            if (!CanLoadAllPermissions())
            {
                return;
            }

            // Set before the loop so that a second invocation returns at the guard above.
            _allPermissionWasLoaded = true;

            // ToList fixes the selection before any device is expanded, so state changes caused by
            // expanding do not alter which devices are visited.
            var deviceItems = DeviceTreeItems.Where(x => !x.FolderInformationsCalculated && !x.IsFolderInformationsCalculating).ToList();
            foreach (var deviceItem in deviceItems)
            {
                deviceItem.IsExpanded = true;
                deviceItem.PropertyChanged += DeviceOnPropertyChanged;
            }
        }

        /// <summary>
        /// Reacts to any change notification for FolderInformationsCalculated, whatever its new
        /// value, then detaches itself so each subscription collapses its device at most once.
        /// </summary>
        private void DeviceOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == nameof(DeviceTreeItem.FolderInformationsCalculated))
            {
                if (!(sender is DeviceTreeItem deviceViewModel))
                {
                    return;
                }
                deviceViewModel.PropertyChanged -= DeviceOnPropertyChanged;
                deviceViewModel.IsExpanded = false;
            }
        }

        /// <summary>
        /// Entry point. The tree is built only when every load succeeds; otherwise the error has
        /// already been shown and _dataIsAvailable stays false.
        /// </summary>
        public async Task Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;

            var result = await LoadData(customerI3D);
            if (result)
            {
                await InitializeTree();
            }
        }

        /// <summary>
        /// The order is fixed: all tree items must exist before any link pass looks them up, and
        /// the children are initialized only after every pass has filled the child collections.
        /// </summary>
        private async Task InitializeTree()
        {
            IsProcessingData = true;
            IsPorcessingDataString = LocalizedStrings.AuthorisationAnalysisViewModel_InitializeTree_ErstelleObjekte;

            // The four Create calls share one background task because CreateDeviceTreeItems needs
            // the three lists built just before it.
            await Task.Run(() =>
            {
                CreateAdUserTreeItems();

                CreateAdGroupTreeItems();

                CreateLocalGroupTreeItems();

                CreateDeviceTreeItems(AdUserTreeItems, AdGroupTreeItems, LocalGroupTreeItems);
            });

            IsPorcessingDataString = LocalizedStrings.AuthorisationAnalysisViewModel_InitializeTree_VerarbeiteLokaleGruppenzuweisungen;

            // Each link pass runs in its own awaited background task, so only one pass changes the
            // shared tree items at a time and the status string can change between them.
            await Task.Run(() => { SetLocalGroupAssignments(); });

            IsPorcessingDataString = LocalizedStrings.AuthorisationAnalysisViewModel_InitializeTree_VerarbeiteAdGruppenzuweisungen;

            await Task.Run(() =>
            {
                SetAdGroupAssignments();
            });

            IsPorcessingDataString = LocalizedStrings.AuthorisationAnalysisViewModel_InitializeTree_VerarbeiteBenutzerGruppenzuweisungen;

            await Task.Run(() =>
            {
                SetAdUserAssignments();
            });

            IsProcessingData = false;
            // Set only after all passes have finished; this is what enables
            // LoadAllPermissionsCommand.
            _dataIsAvailable = true;

            // Both children receive the same list instances, so the links built above are visible
            // in both views.
            UserToFolderViewModel.Initialize(_customerI3D, DeviceTreeItems, AdUserTreeItems, AdGroupTreeItems, LocalGroupTreeItems);
            FolderToUserViewModel.Initialize(_customerI3D, DeviceTreeItems, AdUserTreeItems, AdGroupTreeItems, LocalGroupTreeItems);
        }

        /// <summary>
        /// All four loaders start before the first await, so they run concurrently, and each one
        /// writes only its own fields. The result is true only when every loader returns true; if
        /// users, groups and devices load but local groups fail, it is false.
        /// </summary>
        private async Task<bool> LoadData(int customerI3D)
        {
            IsLoadingData = true;

            var tasks = new List<Task<bool>> {
                LoadAdUsers(customerI3D),
                LoadAdGroups(customerI3D),
                LoadLocalGroups(customerI3D),
                LoadFolderInformationDevices(customerI3D),
            };

            await Task.WhenAll(tasks);

            IsLoadingData = false;

            // Reading Result cannot block here because WhenAll has already completed every task.
            if (tasks.Any(x => !x.Result))
            {
                return false;
            }

            return true;
        }

        private async Task LoadFolderInformations(int customerI3D)
        {
            var result = await Task.Run(() => _assetManagementFolderService.GetFolderInformationShortListByFilter(new AssetManagementFolderInformationFilter { CustomerI3D = customerI3D, IsShareRoot = true }));

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DeviceTreeItem_LoadFolderInformations_EsIstFolgenderFehlerBeimLadenDerFreigabenAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            _rootFolderInformations = result.Data;

            if (_rootFolderInformations == null)
            {
                return;
            }

            foreach (var folderI3Ds in _rootFolderInformations.Select(x => x.I3D).Batch(2000))
            {
                var permissionsResult = await Task.Run(() => _assetManagementFolderService.GetAssetManagementFolderPermissionByFilter(new AssetManagementFolderPermissionFilter { FolderI3Ds = folderI3Ds }));
                if (permissionsResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.DeviceTreeItem_LoadFolderInformations_EsIstFolgenderFehlerBeimLadenDerBerechtigungenAufgetreten01, Environment.NewLine, permissionsResult.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                _rootFolderPermissions = _rootFolderPermissions ?? new List<AssetManagementFolderPermissionDTO>();
                _rootFolderPermissions.AddRange(permissionsResult.Data.Result);
            }
        }

        /// <summary>
        /// Replaced by the Create methods; the Set passes then fill each item's child collections
        /// in place.
        /// </summary>
        public List<AdUserTreeItem> AdUserTreeItems { get; set; }

        public List<AdGroupTreeItem> AdGroupTreeItems { get; set; }

        public List<LocalGroupTreeItem> LocalGroupTreeItems { get; set; }

        public List<DeviceTreeItem> DeviceTreeItems { get; set; }

        /// <summary>
        /// Loads the users, then their user-to-group rows by user I3D, one request per batch from
        /// Batch(2000). The first failing batch shows an error and returns false, and rows from
        /// earlier batches stay in _userToGroups.
        /// </summary>
        private async Task<bool> LoadAdUsers(int customerI3D)
        {
            var result = await _adServerService.GetAllAssetManagementAdUserByCustomer(customerI3D);

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadAdUsers_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryUserAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            _adUsers = result.Data?.ToList();
            // Reset before the null check, so a customer with no users gets empty lists instead of
            // rows left from an earlier call.
            _userToGroups = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementADUserToGroupDTO>();

            if (_adUsers == null)
            {
                _adUsers = new List<AssetManagementADUserDTO>();
                return true;
            }

            foreach (var assets in _adUsers.Batch(2000))
            {
                var userToGroupsResult = await _adServerService.GetAdUserToGroupList(new Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory.ADUserToGroupFilter { UserI3Ds = assets.Select(x => x.I3D).ToList() });

                if (userToGroupsResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadAdUsers_EsIstFolgenderFehlerBeimLadenDerBenutzerGruppenZuweisungAufgetreten01, Environment.NewLine, userToGroupsResult.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                _userToGroups.AddRange(userToGroupsResult.Data);
            }

            return true;
        }

        /// <summary>
        /// Group-to-group rows are requested by child group I3D, so rows come back for each loaded
        /// group that is nested in another; SetAdGroupAssignments later walks them by
        /// ParentGroupI3D.
        /// </summary>
        private async Task<bool> LoadAdGroups(int customerI3D)
        {
            var result = await _adServerService.GetAllAssetManagementAdGroupByCustomer(customerI3D);

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadAdGroups_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryGruppenAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            _adGroups = result.Data?.ToList();
            _adGroupToGroup = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementADGroupToGroupDTO>();

            if (_adGroups == null)
            {
                _adGroups = new List<AssetManagementADGroupDTO>();
                return true;
            }

            foreach (var assets in _adGroups.Batch(2000))
            {
                var groupToGroupResult = await _adServerService.GetAdGroupToGroupList(new Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory.ADGroupToGroupFilter { ChildGroupI3Ds = assets.Select(x => x.I3D).ToList() });

                if (groupToGroupResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadAdGroups_EsIstFolgenderFehlerBeimLadenDerGruppenZuweisungenAufgetreten01, Environment.NewLine, groupToGroupResult.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                _adGroupToGroup.AddRange(groupToGroupResult.Data);
            }

            return true;
        }

        /// <summary>
        /// The assignment list is reset before any request, so a failure leaves it empty or partly
        /// filled, and LoadData then returns false anyway.
        /// </summary>
        private async Task<bool> LoadLocalGroups(int customerI3D)
        {
            _localGroupsAssignments = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementLocalGroupAssignedDTO>();
            var users = await _managementServerService.GetLocalGroupListByFilter(new Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory.AssetManagementLocalGroupFilter { CustomerI3Ds = new List<int> { customerI3D } });

            if (users.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadLocalGroups_EsIstFolgenderFehlerBeimLadenDerLokalenGruppenAufgetreten01, Environment.NewLine, users.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            _localGroups = users.Data;

            foreach (var assets in _localGroups.Select(x => x.I3D).Batch(2000))
            {
                var assignments = await _managementServerService.GetLocalGroupAssignmentsByFilter(new Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory.LocalGroupAssignedFilter { LocalGroupI3Ds = assets });

                if (assignments.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadLocalGroups_EsIstFolgenderFehlerBeimLadenDerZuweisungenVonDenLokalenGruppenAufgetreten01, Environment.NewLine, assignments.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                _localGroupsAssignments.AddRange(assignments.Data);
            }
            return true;
        }

        /// <summary>
        /// Loads in two steps: first the I3Ds of the customer's devices that have folder
        /// information, then the device-with-OS records for those I3Ds, one request per batch. The
        /// result is the list CreateDeviceTreeItems iterates.
        /// </summary>
        private async Task<bool> LoadFolderInformationDevices(int customerI3D)
        {
            var result = await _assetManagementFolderService.GetFolderInformationDeviceI3DsByCustomer(new List<int> { customerI3D });

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadFolderInformationDevices_EsIstFolgenderFehlerBeimLadenDerGeräteAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            _devicesWithOs = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementDeviceWithOsDTO>();

            foreach (var assets in result.Data.Batch(2000))
            {
                var devices = await _managementServerService.GetAssetManagementDeviceWithOsList(new TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementDeviceWithOsFilter { I3Ds = assets });
                if (devices.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.AuthorisationAnalysisViewModel_LoadFolderInformationDevices_EsIstFolgenderFehlerBeimLadenDerGeräteAufgetreten01, Environment.NewLine, devices.Message), LocalizedStrings.MessageManager_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                _devicesWithOs.AddRange(devices.Data);
            }

            return true;
        }

        /// <summary>
        /// Each device item receives the three prebuilt lists, so this must run after the other
        /// Create methods.
        /// </summary>
        private void CreateDeviceTreeItems(List<AdUserTreeItem> adUserTreeItems, List<AdGroupTreeItem> adGroupTreeItems, List<LocalGroupTreeItem> localGroupTreeItems)
        {
            DeviceTreeItems = new List<DeviceTreeItem>();
            foreach (var device in _devicesWithOs)
            {
                var deviceTreeItem = new DeviceTreeItem(_eventAggregator);
                deviceTreeItem.Initialize(device, adUserTreeItems, adGroupTreeItems, localGroupTreeItems);
                DeviceTreeItems.Add(deviceTreeItem);
            }
        }

        /// <summary>
        /// Creates one item per loaded user, in load order; the Set passes sort a separate sequence
        /// by I3D and never reorder this list.
        /// </summary>
        private void CreateAdUserTreeItems()
        {
            AdUserTreeItems = new List<AdUserTreeItem>();
            foreach (var user in _adUsers)
            {
                var adUserTreeItem = new AdUserTreeItem(_eventAggregator);
                adUserTreeItem.Initialize(user);
                AdUserTreeItems.Add(adUserTreeItem);
            }
        }

        private void CreateAdGroupTreeItems()
        {
            AdGroupTreeItems = new List<AdGroupTreeItem>();
            foreach (var group in _adGroups)
            {
                var adGroupTreeItem = new AdGroupTreeItem(_eventAggregator);
                adGroupTreeItem.Initialize(group);
                AdGroupTreeItems.Add(adGroupTreeItem);
            }
        }

        private void CreateLocalGroupTreeItems()
        {
            LocalGroupTreeItems = new List<LocalGroupTreeItem>();
            foreach (var group in _localGroups)
            {
                var localGroupTreeItem = new LocalGroupTreeItem(_eventAggregator);
                localGroupTreeItem.Initialize(group);
                LocalGroupTreeItems.Add(localGroupTreeItem);
            }
        }

        private void SetLocalGroupAssignments()
        {
            // Sorting by LocalGroupI3D lets one forward pass hand each group its block of rows. It
            // only works because LocalGroupTreeItems are walked in the same ascending I3D order. A
            // group whose rows are not at the current position gets none, and its rows are then
            // left behind for later groups.
            _localGroupsAssignments = _localGroupsAssignments.OrderBy(x => x.LocalGroupI3D).ToList();

            int startIndex = 0;
            // For example, if rows sorted to groups 4, 4 and 7 and the groups are 4 and 7, group 4
            // collects rows 0 and 1 and startIndex becomes 2, so group 7 starts at row 2.
            foreach (var localGroup in LocalGroupTreeItems.OrderBy(x => x.LocalGroup.I3D))
            {
                var assignmentForLocalGroup = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementLocalGroupAssignedDTO>();

                for (int i = startIndex; i < _localGroupsAssignments.Count; i++)
                {
                    var x = _localGroupsAssignments[i];
                    if (x.LocalGroupI3D != localGroup.LocalGroup.I3D)
                    {
                        break;
                    }
                    assignmentForLocalGroup.Add(_localGroupsAssignments[i]);
                    startIndex++;
                }

                // Matched rows go to different child lists depending on Type, and a Sid with no
                // match is skipped without notice.
                for (var i = 0; i < assignmentForLocalGroup.Count; i++)
                {
                    var assignment = assignmentForLocalGroup[i];

                    if (assignment.Type == Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory.LocalGroupAssigneType.User)
                    {
                        // Users are matched by Sid, not I3D; Find returns the first item that
                        // carries that Sid.
                        var user = AdUserTreeItems.Find(x => x.Sid == assignment.Sid);

                        if (user != null)
                        { 
                            localGroup.ChildUsers.Add(user);
                        }
                    }
                    else if (assignment.Type == Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory.LocalGroupAssigneType.AdGroup)
                    {
                        var adGroup = AdGroupTreeItems.Find(x => x.Sid == assignment.Sid);

                        if (adGroup != null)
                        {
                            localGroup.ChildGroups.Add(adGroup);
                        }
                    }
                    else //User local
                    {
                        // The fallback branch looks for a local group on the same device as this
                        // group with the assignment's Sid and adds it as a child group.
                        var localUser = LocalGroupTreeItems.Find(x => x.LocalGroup.DeviceI3D == localGroup.LocalGroup.DeviceI3D && x.LocalGroup.Sid == assignment.Sid);
                        if (localUser != null)
                        {
                            localGroup.ChildGroups.Add(localUser);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same sorted walk as the local group pass, this time keyed by ParentGroupI3D.
        /// With rows for parents 1, 1 and 3 and groups 1, 2 and 3, group 1 takes rows 0 and 1,
        /// group 2 breaks at once and gets nothing, and group 3 takes row 2.
        /// </summary>
        private void SetAdGroupAssignments()
        {
            _adGroupToGroup = _adGroupToGroup.OrderBy(x => x.ParentGroupI3D).ToList();

            var startIndex = 0;
            foreach (var adGroup in AdGroupTreeItems.OrderBy(x => x.AdGroup.I3D))
            {
                for (int i = startIndex; i < _adGroupToGroup.Count; i++)
                {
                    var assignment = _adGroupToGroup[i];
                    if (assignment.ParentGroupI3D != adGroup.AdGroup.I3D)
                    {
                        break;
                    }

                    // Linear search over all groups for each row; a child group that was not
                    // loaded yields null and is skipped.
                    var childGroup = AdGroupTreeItems.Find(x => x.AdGroup.I3D == assignment.ChildGroupI3D);

                    if (childGroup != null)
                    {
                        adGroup.ChildGroups.Add(childGroup);
                    }

                    // Advances even when the child group was not found, so an unmatched row is
                    // consumed, not retried for the next parent.
                    startIndex++;
                }
            }
        }

        /// <summary>
        /// The direction is inverted: the loop walks users but adds each user to the ChildUsers of
        /// every matching group, so a user in three groups appears in three ChildUsers lists.
        /// </summary>
        private void SetAdUserAssignments()
        {
            _userToGroups = _userToGroups.OrderBy(x => x.UserI3D).ToList();

            var startIndex = 0;
            foreach (var user in AdUserTreeItems.OrderBy(x => x.AdUser.I3D))
            {
                for (int i = startIndex; i < _userToGroups.Count; i++)
                {
                    var userToGroup = _userToGroups[i];
                    if (userToGroup.UserI3D != user.AdUser.I3D)
                    {
                        break;
                    }

                    var group = AdGroupTreeItems.Find(x => x.AdGroup.I3D == userToGroup.GroupI3D);
                    if (group != null)
                    {
                        group.ChildUsers.Add(user);
                    }

                    // Counts every row that belongs to this user, matched or not, so the next user
                    // starts right after this user's block.
                    startIndex++;
                }
            }
        }
    }
}
