/*
 * View model that shows a customer-and-site tree of devices for one Windows update, a device list
 * for the selected category node, and a command that queues that update for install on one device.
 * Initialize must run first: it stores the update and the customer, site, device and history
 * lists, then builds the tree. Search rebuilds the tree from those stored lists on every change
 * and then prunes it. Picking a category node fills the device list and decides whether the
 * install command is offered. The command asks about reboot settings, saves new install jobs
 * through the update service, and writes the returned job state back onto the update model.
 */
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings.SetRebootSettings;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.Tree;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.ContentViews.StandardView
{
    /// <summary>
    /// Caliburn screen bound to the standard device-information view; holds no data of its own
    /// until Initialize supplies it.
    /// </summary>
    public class StandardViewViewModel : Screen
    {
        #region Fields

        private UpdateDeviceInformationViewModel _parent;
        /// <summary>
        /// The update passed to Initialize; it is also exposed through Update and handed to every
        /// site node when the tree is built.
        /// </summary>
        private WindowsUpdateManagementSettingsModel _currentUpdate;
        /// <summary>
        /// These lists are set only by Initialize and are kept as the caller's list references.
        /// CreateTree reads them, so it throws if it runs while they are still null.
        /// </summary>
        private List<AssetManagementWindowsUpdateDTO> _allUpdates;
        private List<CustomerPreviewDTO> _customers;
        private List<CustomerSiteDTO> _customerSites;
        private List<AssetManagementDeviceDTO> _devices;
        private List<AssetManagementWindowsUpdateHistoryDTO> _updateHistoryData;

        private WindowsUpdateManagementSettingsModel _update;
        private BindableCollection<CustomerTreeItemViewModel> _treeItems;

        private TreeItemViewModel _selectedTreeItem;
        private string _searchText;

        /// <summary>
        /// Set by SetDeviceInformationList. CanSet returns it, so it gates the install command as
        /// well as the button's visibility.
        /// </summary>
        private bool _isSetUpdateToInstallVisible;

        /// <summary>
        /// Filled in place with the devices of the selected category node; the instance itself is
        /// never replaced after construction.
        /// </summary>
        private BindableCollection<AssetManagementDeviceDTO> _deviceInformations;
        private AssetManagementDeviceDTO _selectedDevice;
        #endregion

        #region ctor

        /// <summary>
        /// Creates the collections up front so bindings have a target and CreateTree can call Clear
        /// before any data arrives.
        /// </summary>
        public StandardViewViewModel()
        {
            TreeItems = new BindableCollection<CustomerTreeItemViewModel>();
            DeviceInformations = new BindableCollection<AssetManagementDeviceDTO>();
            InitiateCommands();
        }

        public WindowsUpdateManagementSettingsModel Update
        {
            get => _update;
            set => Set(ref _update, value);
        }

        public BindableCollection<CustomerTreeItemViewModel> TreeItems
        {
            get => _treeItems;
            set => Set(ref _treeItems, value);
        }

        /// <summary>
        /// Only a category node changes the device list. Any other node leaves the list and the
        /// install flag as the last category selection left them.
        /// </summary>
        public TreeItemViewModel SelectedTreeItem
        {
            get => _selectedTreeItem;
            set
            {
                Set(ref _selectedTreeItem, value);

                if (value is UpdateDeviceInformationCategoryTreeItemViewModel vm)
                    SetDeviceInformationList(vm);

                // Both notifications are raised on every selection, including when the node is not
                // a category node.
                NotifyOfPropertyChange(() => DeviceInformations);
                NotifyOfPropertyChange(() => IsSetUpdateToInstallVisible);
            }
        }

        /// <summary>
        /// Each assignment, including null, rebuilds and filters the whole tree through DoSearch.
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                Set(ref _searchText, value);

                DoSearch();
            }
        }

        public bool IsSetUpdateToInstallVisible
        {
            get => _isSetUpdateToInstallVisible;
            set => Set(ref _isSetUpdateToInstallVisible, value);
        }

        public BindableCollection<AssetManagementDeviceDTO> DeviceInformations
        {
            get => _deviceInformations;
            set => Set(ref _deviceInformations, value);
        }

        /// <summary>
        /// The device that receives the install job; when it is null the install command returns
        /// without doing anything.
        /// </summary>
        public AssetManagementDeviceDTO SelectedDevice
        {
            get => _selectedDevice;
            set => Set(ref _selectedDevice, value);
        }

        public ICommand SetUpdateToInstantInstallCommand { get; set; }
        public ICommand ClearSearchTextCommand { get; set; }
        #endregion

        #region ctor

        /// <summary>
        /// Stores every input, then builds the tree from it. It returns the same instance so a
        /// caller can chain it after resolving the view model.
        /// </summary>
        public StandardViewViewModel Initialize(UpdateDeviceInformationViewModel parent, WindowsUpdateManagementSettingsModel update, List<AssetManagementWindowsUpdateDTO> allUpdates, List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices, List<AssetManagementWindowsUpdateHistoryDTO> updateHistoryData)
        {
            _parent = parent;
            _currentUpdate = update;
            _allUpdates = allUpdates;
            _customers = customers;
            _customerSites = customerSites;
            _devices = devices;
            _updateHistoryData = updateHistoryData;

            Update = _currentUpdate;

            CreateTree();

            return this;
        }

        private void InitiateCommands()
        {
            // The async command checks CanSet, so it is only enabled while the selected category
            // is NotInstalled or Error.
            SetUpdateToInstantInstallCommand = new AsyncCommand(SetUpdateToInstantInstall, CanSet);
            ClearSearchTextCommand = new DelegateCommand(ClearSearchText);
        }

        #endregion

        #region Treeview

        /// <summary>
        /// Rebuilds the two-level tree from scratch. A customer gets a node only if at least one
        /// device carries its I3D. For example, with devices for customers 5 and 7 and customers 5,
        /// 6 and 7 listed, only 5 and 7 appear. Each site of such a customer gets the devices that
        /// match both customer and site. Devices whose site is not in _customerSites appear under
        /// no site. Nodes at both levels are inserted in DisplayText order.
        /// </summary>
        private void CreateTree()
        {
            TreeItems.Clear();

            // The device projection is evaluated again for each customer, so the cost grows with
            // customers times devices.
            foreach (var customer in _customers.Where(x => _devices.Select(f => f.CustomerI3D).Contains(x.I3D)))
            {
                // A fresh node is resolved from the container for each customer, so nodes from
                // earlier builds are not reused.
                var customerTreeItem = IoC.Get<CustomerTreeItemViewModel>().Initialize(customer);

                foreach (var customerSite in _customerSites.Where(x => x.CustomerI3D == customer.I3D))
                {
                    var devices = _devices.Where(x => x.CustomerI3D == customer.I3D && x.CustomerSiteI3D == customerSite.I3D).ToList();

                    // The site node also receives the update history and the current update.
                    var customerSiteTreeItem = IoC.Get<CustomerSiteTreeItemViewModel>().Initialize(customerSite, _updateHistoryData, Update, devices);
                    customerTreeItem.Children.AddSorted(customerSiteTreeItem, x => x.DisplayText);
                }

                TreeItems.AddSorted(customerTreeItem, x => x.DisplayText);
            }
        }

        #endregion

        #region Device List

        /// <summary>
        /// The list is cleared and the flag reset first, so a category with no devices leaves an
        /// empty list and a disabled command.
        /// </summary>
        private void SetDeviceInformationList(UpdateDeviceInformationCategoryTreeItemViewModel updateDeviceInformationCategoryTreeItemViewModel)
        {
            DeviceInformations.Clear();

            IsSetUpdateToInstallVisible = false;

            if (!updateDeviceInformationCategoryTreeItemViewModel.Devices.Any())
                return;

            DeviceInformations.AddRange(updateDeviceInformationCategoryTreeItemViewModel.Devices);

            // The install action is offered only for NotInstalled or Error. Any other installation
            // state keeps it hidden even though the devices are listed.
            if (updateDeviceInformationCategoryTreeItemViewModel.InstallationInformation == InstallationInformationenum.NotInstalled ||
                updateDeviceInformationCategoryTreeItemViewModel.InstallationInformation == InstallationInformationenum.Error)
                IsSetUpdateToInstallVisible = true;
        }

        #endregion

        #region Search

        /// <summary>
        /// Setting SearchText to null already rebuilds the tree through DoSearch and FilterTree,
        /// and the call below rebuilds it once more.
        /// </summary>
        private void ClearSearchText()
        {
            SearchText = null;
            CreateTree();
        }

        /// <summary>
        /// Rebuilding before filtering starts every search from the full data. Without it, nodes
        /// removed by an earlier, narrower search would stay hidden when the text is widened.
        /// </summary>
        private void DoSearch()
        {
            CreateTree();

            FilterTree();
        }

        /// <summary>
        /// Filters by case-insensitive substring on the first two levels only. A site node is
        /// dropped when its own text and its Parent's text both miss and it has no children. A
        /// customer node is dropped when its text misses and no children remain. For example, with
        /// search "berl", customer "Acme" and leaf sites "Berlin" and "Hamburg", Hamburg is removed
        /// while Berlin and Acme stay.
        /// </summary>
        private void FilterTree()
        {
            // A blank search shows the unfiltered tree, which DoSearch has just built; the rebuild
            // here repeats that work.
            if (string.IsNullOrWhiteSpace(SearchText))
            {
                CreateTree();
                return;
            }

            // Both loops iterate over ToList snapshots because removing from the collection being
            // enumerated would throw.
            foreach (var customerTreeItem in TreeItems.ToList())
            {
                foreach (var childTreeItem in customerTreeItem.Children.ToList())
                {
                    if (!childTreeItem.DisplayText.ToLower().Contains(SearchText.ToLower()) &&
                    childTreeItem.Children.IsEmpty() && !childTreeItem.Parent.DisplayText.ToLower().Contains(SearchText.ToLower()))
                        customerTreeItem.Children.Remove(childTreeItem);
                }

                if (!customerTreeItem.DisplayText.ToLower().Contains(SearchText.ToLower()) && customerTreeItem.Children.IsEmpty())
                    TreeItems.Remove(customerTreeItem);
            }
        }

        #endregion
        private bool CanSet()
        {
            return IsSetUpdateToInstallVisible;
        }

        /// <summary>
        /// Creates install jobs for the current update on SelectedDevice. The chosen path sets each
        /// job's reboot flag and reboot time: configured reboot, cancelled configuration, declined
        /// configuration, or no prompt at all. Nothing is saved if the job lookup fails or if the
        /// user refuses release after cancelling the reboot dialog.
        /// </summary>
        private async Task SetUpdateToInstantInstall()
        {
            // Starts as the generic prompt text; the reboot checks below may replace it.
            string message = LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall;
            var requireCounter = 0;
            var canCounter = 0;
            var updatesToInstantInstall = new List<WindowsUpdateManagementSettingsModel>();
            var newUpdateJobs = new List<AssetManagementWindowsUpdateJobDTO>();

            // The early exit comes before the service call, so no request is made without a
            // device.
            if (SelectedDevice == null)
                return;

            // If this lookup of the device's existing jobs fails, an error is shown and no jobs
            // are created.
            var updateJobsResult = await IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateJobByFilter(new WindowsUpdateJobFilter { DeviceI3D = SelectedDevice.I3D });

            if (updateJobsResult.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(string.Format(LocalizedStrings.BeimLadenVonWichtigenAbgleichdatenIstEinFehlerAufgetreten01, Environment.NewLine, updateJobsResult.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Only the current update is collected, so each counter below ends at 0 or 1 and the
            // singular message is the one chosen.
            updatesToInstantInstall.Add(Update);

            if (Update.Update.InstallOptionsRebootBehavior == WindowsUpdateInstallationRebootBehavior.AlwaysRequiresReboot)
                requireCounter += 1;

            if (Update.Update.InstallOptionsRebootBehavior == WindowsUpdateInstallationRebootBehavior.CanRequestReboot)
                canCounter += 1;

            if (canCounter > 0)
            {
                if (canCounter > 1)
                {
                    message = LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_mehreren_ausgewählten_Updates_ist_ein_Neustart_optional_;
                }
                else
                {
                    message =
                        LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_einem_ausgewählten_Update_ist_ein_Neustart_optional_;
                }
            }

            // This check runs after the optional-reboot check, so a required reboot replaces the
            // optional-reboot message.
            if (requireCounter > 0)
            {
                if (requireCounter > 1)
                {
                    message = LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_mehreren_ausgewählten_Updates_ist_ein_Neustart_erforderlich_;
                }
                else
                {
                    message = LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_einem_ausgewählten_Update_ist_ein_Neustart_erforderlich_;
                }
            }

            // If the message has text, the user is asked whether to configure a reboot. Otherwise
            // the jobs are created without a reboot in the else branch at the end.
            if (!string.IsNullOrWhiteSpace(message))
            {
                var result = IoC.Get<IMessageManager>().Show(
                    string.Format(LocalizedStrings.
                        DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall__0__1_Möchten_Sie_einen_Neustart_konfigurieren_, message, Environment.NewLine), LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Neustart_konfigurieren_, MessageBoxButton.YesNo,
                    MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    var viewModel = IoC.Get<SetRebootSettingsViewModel>();

                    // The reboot dialog has a fixed size of 360 by 275 and cannot be resized.
                    var windowSettings = WindowSettings.WithSize(360, 275, 360, 275).NoResize();

                    bool? dialogResult = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: windowSettings);

                    // Only an explicit true counts as confirmation; false or null falls through to
                    // the cancellation question.
                    if (dialogResult == true)
                    {
                        // Instant reboot: every update that may reboot gets Reboot set with no
                        // reboot time. An update marked NeverReboots gets no reboot.
                        if (viewModel.InstantReboot)
                        {
                            foreach (var configuraionModel in updatesToInstantInstall)
                            {
                                var updateJob = new AssetManagementWindowsUpdateJobDTO
                                {
                                    DeviceI3D = SelectedDevice.I3D,
                                    UpdateGUID = configuraionModel.Update.UpdateGUID,
                                    RebootDateTime = null,
                                    JobState = UpdateInstallationJobStateEnum.New,
                                    Info = string.Empty
                                };

                                if (configuraionModel.Update.InstallOptionsRebootBehavior != WindowsUpdateInstallationRebootBehavior.NeverReboots)
                                {
                                    updateJob.Reboot = true;
                                }
                                else
                                {
                                    updateJob.Reboot = false;
                                }

                                newUpdateJobs.Add(updateJob);
                            }
                        }
                        else
                        {
                            foreach (var configuraionModel in updatesToInstantInstall)
                            {
                                var updateJob = new AssetManagementWindowsUpdateJobDTO
                                {
                                    DeviceI3D = SelectedDevice.I3D,
                                    UpdateGUID = configuraionModel.Update.UpdateGUID,
                                    JobState = UpdateInstallationJobStateEnum.New,
                                    Info = string.Empty
                                };

                                // Scheduled reboot: the date picked in the dialog is stored only
                                // on jobs whose update may reboot. NeverReboots jobs get neither a
                                // reboot nor a time.
                                if (configuraionModel.Update.InstallOptionsRebootBehavior != WindowsUpdateInstallationRebootBehavior.NeverReboots)
                                {
                                    updateJob.Reboot = true;
                                    updateJob.RebootDateTime = viewModel.SelectedDate;
                                }
                                else
                                {
                                    updateJob.Reboot = false;
                                    updateJob.RebootDateTime = default(DateTime?);
                                }

                                newUpdateJobs.Add(updateJob);
                            }
                        }
                    }
                    else
                    {
                        // The reboot dialog was cancelled, so the user is asked whether to release
                        // the update without a reboot.
                        var withoutRestartAnswer = IoC.Get<IMessageManager>().Show(
                            string.Format(LocalizedStrings.
                                DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Der_Konfigurationsvorgang_wurde_abgebrochen__0_Möchten_Sie_die_Updates_ohne_Neustart_zur_Installation_freigeben_, Environment.NewLine), LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Neustartkonfiguration_abgebrochen, MessageBoxButton.YesNo,
                            MessageBoxImage.Question);

                        if (withoutRestartAnswer == MessageBoxResult.Yes)
                        {
                            foreach (var configuraionModel in updatesToInstantInstall)
                            {
                                var updateJob = new AssetManagementWindowsUpdateJobDTO
                                {
                                    DeviceI3D = SelectedDevice.I3D,
                                    UpdateGUID = configuraionModel.Update.UpdateGUID,
                                    Reboot = false,
                                    RebootDateTime = null,
                                    JobState = UpdateInstallationJobStateEnum.New,
                                    Info = string.Empty
                                };

                                newUpdateJobs.Add(updateJob);
                            }
                        }
                        else
                        {
                            // Declining here ends the command before the save, so no jobs are
                            // written.
                            return;
                        }
                    }
                }
                else
                {
                    // The user chose not to configure a reboot, so the jobs carry no reboot and no
                    // reboot time.
                    foreach (var configuraionModel in updatesToInstantInstall)
                    {
                        var updateJob = new AssetManagementWindowsUpdateJobDTO
                        {
                            DeviceI3D = SelectedDevice.I3D,
                            UpdateGUID = configuraionModel.Update.UpdateGUID,
                            Reboot = false,
                            RebootDateTime = null,
                            JobState = UpdateInstallationJobStateEnum.New,
                            Info = string.Empty
                        };

                        newUpdateJobs.Add(updateJob);
                    }
                }
            }
            else
            {
                // Reached only when the message is blank; the jobs are built the same way as when
                // a reboot is declined.
                foreach (var configuraionModel in updatesToInstantInstall)
                {
                    var updateJob = new AssetManagementWindowsUpdateJobDTO
                    {
                        DeviceI3D = SelectedDevice.I3D,
                        UpdateGUID = configuraionModel.Update.UpdateGUID,
                        Reboot = false,
                        RebootDateTime = null,
                        JobState = UpdateInstallationJobStateEnum.New,
                        Info = string.Empty
                    };

                    newUpdateJobs.Add(updateJob);
                }
            }

            // Saves every job built above in a single call; each job starts in state New with
            // empty Info.
            var jobInsertResult = await IoC.Get<IAssetManagementWindowsUpdateService>().SaveOrUpdateWindowsUpdateJobs(newUpdateJobs);

            if (jobInsertResult.IsError)
            {
                IoC.Get<IMessageManager>()
                    .ShowError(string.Format(LocalizedStrings.BeimSpeichernIstFolgenderFehlerAufgetreten01, Environment.NewLine, jobInsertResult.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                IoC.Get<IMessageManager>().Show(LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_DasUpdateIstZuSofortigenInstallationAusgestelltWorden, LocalizedStrings.EventLogEntryTypeConverter_Convert_Information,
                    MessageBoxButton.OK, MessageBoxImage.Information);

                // Copies back the JobState of the saved job whose GUID matches this update, or
                // null if the service returned none. The status changes only after a successful
                // save.
                Update.InstallationStatus = jobInsertResult.Data.FirstOrDefault(x => x.UpdateGUID.Equals(Update.Update.UpdateGUID))?.JobState;
            }
        }
    }
}
