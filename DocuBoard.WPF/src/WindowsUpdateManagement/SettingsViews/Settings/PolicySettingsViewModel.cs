/*
 * Edits the Windows update policy of one node in the policy tree (customer, site, device category
 * or device) and keeps the tree's assignment markers and any linked maintenance mode in step with
 * it. Initialize loads the node's own policy, falling back level by level toward the customer, and
 * SetData copies that DTO into the bindable properties; GetData writes them back, with scope keys
 * taken from Parent. SavePolicy sends GetData's result to the update service, records the saved
 * assignment in every tree node under the customer via SetTreePolicyImage, reloads the properties
 * and then offers to create, adjust or delete the maintenance mode. ResetPolicy deletes a policy
 * stored for this node and reloads through Initialize. The approval view model handed to
 * Initialize is kept for later tree refreshes, so Initialize should run before saving or
 * resetting.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.ServiceMode;
using DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Tree;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ServiceMode;
using Bradefen.Interfaces.DocuBoard.Device;
using DocuBoard.Contracts.Bradefen.Monitoring;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.ItPlaner;
using Bradefen.Interfaces.RMMMonitoring.SerivceMode;
using TaldaLia.Bradefen.WebServices.Entities;
using DocuBoard.WPF.Views.General;
using Microsoft.VisualStudio.Threading;
using References = DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings
{
    /// <summary>
    /// Every property setter goes through Set from Caliburn.Micro, which raises change
    /// notification, so bound controls follow each assignment made by SetData or ResetData.
    /// </summary>
    public class PolicySettingsViewModel : Screen
    {
        private UpdateInstallationKindEnum _updateInstallationKind;
        private ObservableCollection<ChecklistRecurrenceDaySeedOption> _daySeedOptions;
        private ObservableCollection<RecurrenceDayOption> _dayOptions;

        private DateTime _timedInstallationStartTime;
        private bool _monday;
        private bool _tuesday;
        private bool _wednesday;
        private bool _thursday;
        private bool _friday;
        private bool _saturday;
        private bool _sunday;

        /// <summary>
        /// The tree node this editor belongs to; its runtime type picks the load method in
        /// Initialize and the scope keys written in GetData.
        /// </summary>
        private TreeItemViewModel _parent;
        /// <summary>
        /// The DTO being edited, or null when neither the node nor its ancestors have one or the
        /// last save failed. GetData writes into this same object when it is set.
        /// </summary>
        private AssetManagementWindowsUpdateDevicePolicyDTO _policy;
        private bool _isPolicyActive;

        private bool _wakeOnLan;
        private bool _useAllDayToPatch;

        private bool _allowUserToDelayRestart;
        private int _maxRestartDelayCount;
        private RestartDelayOptions _restartDelayOptions;
        private bool _enableIntelligentUpdate;
        private int _timerSeconds;
        private bool _logoutUser;
        /// <summary>
        /// Set at the end of Initialize and used again by ResetPolicy and by SetTreePolicyImage,
        /// which reloads the tree through it when the customer node has no customer.
        /// </summary>
        private ApprovalPolicySettingsViewModel _approvalVM;
        private ObservableCollection<WindowsUpdatesActionKindEnum> _windowsUpdatesActions;
        private WindowsUpdatesActionKindEnum _critical;
        private WindowsUpdatesActionKindEnum _important;
        private WindowsUpdatesActionKindEnum _moderate;
        private WindowsUpdatesActionKindEnum _low;
        private WindowsUpdatesActionKindEnum _other;
        private int _delayOtherUpdatesDays;
        private int _delayLowUpdatesDays;
        private int _delayModerateUpdatesDays;
        private int _delayImportantUpdatesDays;
        private int _delayCriticalUpdatesDays;
        private ObservableCollection<UpdateInstallationTimePlanEnum> _timePlans;
        private UpdateInstallationTimePlanEnum _selectedTimePlan;
        private ChecklistRecurrenceDaySeedOption _selectedDaySeedOptions;
        private RecurrenceDayOption _selectedDayOption;
        /// <summary>
        /// One choice that stands for three stored fields (Reboot, Restart, Shutdown); SetData and
        /// GetData translate between them.
        /// </summary>
        private RestartOptions _rebootOptions;
        private bool _updateOffice;


        public TreeItemViewModel Parent { get => _parent;
            set => Set(ref _parent, value); }

        public AssetManagementWindowsUpdateDevicePolicyDTO Policy { get => _policy;
            set => Set(ref _policy, value); }

        public bool IsPolicyActive { get => _isPolicyActive; set => Set(ref _isPolicyActive, value); }


        public ObservableCollection<WindowsUpdatesActionKindEnum> WindowsUpdatesActions { get => _windowsUpdatesActions; set => Set(ref _windowsUpdatesActions, value); }
        public WindowsUpdatesActionKindEnum Critical { get => _critical; set => Set(ref _critical, value); }
        /// <summary>
        /// The delay values map to the DTO's MinAgeDays fields; a null there is read as 0.
        /// </summary>
        public int DelayCriticalUpdatesDays { get => _delayCriticalUpdatesDays; set => Set(ref _delayCriticalUpdatesDays, value); }
        public WindowsUpdatesActionKindEnum Important { get => _important; set => Set(ref _important, value); }
        public int DelayImportantUpdatesDays { get => _delayImportantUpdatesDays; set => Set(ref _delayImportantUpdatesDays, value); }
        public WindowsUpdatesActionKindEnum Moderate { get => _moderate; set => Set(ref _moderate, value); }
        public int DelayModerateUpdatesDays { get => _delayModerateUpdatesDays; set => Set(ref _delayModerateUpdatesDays, value); }
        public WindowsUpdatesActionKindEnum Low { get => _low; set => Set(ref _low, value); }
        public int DelayLowUpdatesDays { get => _delayLowUpdatesDays; set => Set(ref _delayLowUpdatesDays, value); }
        public WindowsUpdatesActionKindEnum Other { get => _other; set => Set(ref _other, value); }
        public int DelayOtherUpdatesDays { get => _delayOtherUpdatesDays; set => Set(ref _delayOtherUpdatesDays, value); }

        public UpdateInstallationKindEnum UpdateInstallationKind { get => _updateInstallationKind; set => Set(ref _updateInstallationKind, value); }

        public ObservableCollection<UpdateInstallationTimePlanEnum> TimePlans { get => _timePlans; set => Set(ref _timePlans, value); }
        public UpdateInstallationTimePlanEnum SelectedTimePlan { get => _selectedTimePlan; set => Set(ref _selectedTimePlan, value); }
        public ObservableCollection<ChecklistRecurrenceDaySeedOption> DaySeedOptions { get => _daySeedOptions; set => Set(ref _daySeedOptions, value); }
        public ChecklistRecurrenceDaySeedOption SelectedDaySeedOptions { get => _selectedDaySeedOptions; set => Set(ref _selectedDaySeedOptions, value); }
        public ObservableCollection<RecurrenceDayOption> DayOptions { get => _dayOptions; set => Set(ref _dayOptions, value); }
        public RecurrenceDayOption SelectedDayOption { get => _selectedDayOption; set => Set(ref _selectedDayOption, value); }

        public DateTime TimedInstallationStartTime { get => _timedInstallationStartTime;
            set => Set(ref _timedInstallationStartTime, value);
        }

        public bool UseAllDayToPatch { get => _useAllDayToPatch;
            set => Set(ref _useAllDayToPatch, value);
        }

        public bool Monday { get => _monday; set => Set(ref _monday, value); }
        public bool Tuesday { get => _tuesday; set => Set(ref _tuesday, value); }
        public bool Wednesday { get => _wednesday; set => Set(ref _wednesday, value); }
        public bool Thursday { get => _thursday; set => Set(ref _thursday, value); }
        public bool Friday { get => _friday; set => Set(ref _friday, value); }
        public bool Saturday { get => _saturday; set => Set(ref _saturday, value); }
        public bool Sunday { get => _sunday; set => Set(ref _sunday, value); }

        public RestartOptions RebootOptions { get => _rebootOptions; 
            set => Set(ref _rebootOptions, value); }

        public bool AllowUserToDelayRestart { get => _allowUserToDelayRestart; set => Set(ref _allowUserToDelayRestart, value); }
        public int MaxRestartDelayCount { get => _maxRestartDelayCount; set => Set(ref _maxRestartDelayCount, value); }
        public RestartDelayOptions RestartDelayOptions { get => _restartDelayOptions; set => Set(ref _restartDelayOptions, value); }

        public bool WakeOnLan { get => _wakeOnLan; set => Set(ref _wakeOnLan, value); }
        public bool EnableIntelligentUpdate { get => _enableIntelligentUpdate; set => Set(ref _enableIntelligentUpdate, value); }

        public int TimerSeconds { get => _timerSeconds; set => Set(ref _timerSeconds, value); }
        public bool LogoutUser { get => _logoutUser; set => Set(ref _logoutUser, value); }
        public bool UpdateOffice { get => _updateOffice;
            set => Set(ref _updateOffice, value); }

        /// <summary>
        /// SaveCommand and ResetCommand run the async methods; ResetViewCommand only clears the
        /// bound values through ResetData and leaves the stored policy alone.
        /// </summary>
        public ICommand SaveCommand { get; }
        public ICommand ResetCommand { get; }
        public ICommand ResetViewCommand { get; }

        public PolicySettingsViewModel(TreeItemViewModel parent)
        {


            Parent = parent;

            SaveCommand = new AsyncCommand(SavePolicy);
            ResetCommand = new AsyncCommand(ResetPolicy); 
            ResetViewCommand = new DelegateCommand(ResetData);
            // InitializeLists also calls ResetData, so a new instance shows default values before
            // Initialize loads anything.
            InitializeLists();
        }

        private void InitializeLists()
        {
            // Each list holds every value of its enum in declaration order; ResetData's First()
            // calls depend on these lists being filled.
            WindowsUpdatesActions = Enum.GetValues(typeof(WindowsUpdatesActionKindEnum)).Cast<WindowsUpdatesActionKindEnum>().ToObservableCollection();
            TimePlans = Enum.GetValues(typeof(UpdateInstallationTimePlanEnum)).Cast<UpdateInstallationTimePlanEnum>().ToObservableCollection();
            DaySeedOptions = Enum.GetValues(typeof(ChecklistRecurrenceDaySeedOption)).Cast<ChecklistRecurrenceDaySeedOption>().ToObservableCollection();
            DayOptions = Enum.GetValues(typeof(RecurrenceDayOption)).Cast<RecurrenceDayOption>().ToObservableCollection();

            ResetData();
        }

        /// <summary>
        /// Loads the policy for Parent, fills the bound values when one is found and keeps
        /// approvalVM. ResetPolicy calls it again with the stored approval view model.
        /// </summary>
        public async Task Initialize(ApprovalPolicySettingsViewModel approvalVM)
        {
            // Stays null when Parent is none of the four policy node types, so Policy is then
            // cleared.
            AssetManagementWindowsUpdateDevicePolicyDTO? policy = null;

            switch (Parent)
            {
                case WindowsUpdateApprovalPolicyCustomerTreeItemViewModel customerTreeItemViewModel:
                    policy = await LoadCustomerPolicy(customerTreeItemViewModel);
                    break;

                case WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel customerSiteTreeItemViewModel:
                    policy = await LoadSitePolicy(customerSiteTreeItemViewModel);
                    break;

                case WindowsUpdateApprovalPolicyCategoryTreeItemViewModel categoryTreeItemViewModel:
                    policy = await LoadCategoryPolicy(categoryTreeItemViewModel);
                    break;

                case WindowsUpdateApprovalPolicyDeviceTreeItemViewModel deviceTreeItemViewModel:
                    policy = await LoadDevicePolicy(deviceTreeItemViewModel);
                    break;
            }

            Policy = policy;

            // When nothing was found the bound values are not reset here; they keep what the
            // constructor or an earlier ResetData left.
            if (Policy != null)
            {
                SetData();
            }

            _approvalVM = approvalVM;
        }

        public async Task<AssetManagementWindowsUpdateDevicePolicyDTO?> LoadDevicePolicy(WindowsUpdateApprovalPolicyDeviceTreeItemViewModel device)
        {
            // Device-level lookup with all four keys; a missing site id is sent as -1. The cast
            // requires the device node's parent to be a category node.
            var result = await IoC.Get<IAssetManagementWindowsUpdateService>().GetDeviceUpdatePolicyByFilter(new WindowsUpdatesPolicyFilter()
            {
                CustomerI3D = device.Device.CustomerI3D,
                CustomerSiteI3D = device.Device.CustomerSiteI3D == null ? -1 : device.Device.CustomerSiteI3D,
                DeviceCategory = ((WindowsUpdateApprovalPolicyCategoryTreeItemViewModel)device.Parent).Category.Kind,
                DeviceI3D = device.Device.I3D
            });

            // With no device policy or a service error, the category's policy is inherited, and
            // that lookup in turn falls back to the site and customer. Its I3D is set to 0, so
            // ResetPolicy's I3D > 0 check skips deleting it, and GetData rewrites its scope keys
            // to this device before any save.
            if (result.IsError || result.Data == null)
            {
                if (device.Parent is WindowsUpdateApprovalPolicyCategoryTreeItemViewModel categoryTreeItemViewModel)
                {
                    var policy = await LoadCategoryPolicy(categoryTreeItemViewModel);

                    if (policy != null)
                    {
                        policy.I3D = 0;
                    }

                    return policy;
                }

                return null;
            }

            return result.Data;
        }

        public async Task<AssetManagementWindowsUpdateDevicePolicyDTO?> LoadCategoryPolicy(WindowsUpdateApprovalPolicyCategoryTreeItemViewModel category)
        {
            // IsDeviceI3DNull limits the query to policies stored for the whole category rather
            // than for a single device.
            var filter = new WindowsUpdatesPolicyFilter()
            {
                DeviceCategory = category.Category.Kind,
                IsDeviceI3DNull = true,
            };

            // Customer and site keys come from the parent of the Category object: under a site,
            // site id 0 is sent as -1, the same rule GetData uses; under a customer, a missing
            // customer gives -1 and the site key must be null.
            if (category.Category.Parent is WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel vm)
            {
                filter.CustomerI3D = vm.CustomerSite.CustomerI3D;
                filter.CustomerSiteI3D = vm.CustomerSite.I3D == 0
                    ? -1
                    : vm.CustomerSite.I3D;
            }
            else if(category.Category.Parent is WindowsUpdateApprovalPolicyCustomerTreeItemViewModel x)
            {
                filter.CustomerI3D = x.Customer?.I3D ?? -1;
                filter.CustomerSiteI3D = null;
                filter.IsCustomerSiteI3DNull = true;
            }

            var result = await IoC.Get<IAssetManagementWindowsUpdateService>().GetDeviceUpdatePolicyByFilter(filter);

            if (result.IsError || result.Data == null)
            {
                // The fallback looks at the tree node's own Parent and follows only a site node;
                // with any other parent the method returns null rather than trying the customer
                // level.
                if (category.Parent is WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel customerSiteTreeItemViewModel)
                {
                    var policy = await LoadSitePolicy(customerSiteTreeItemViewModel);

                    if (policy != null)
                    {
                        policy.I3D = 0;
                    }

                    return policy;
                }

                return null;
            }

            return result.Data;
        }


        public async Task<AssetManagementWindowsUpdateDevicePolicyDTO?> LoadSitePolicy(WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel site)
        {
            // Only site-level records match, since category and device keys must be null. Site id
            // 0 becomes -1: a site with I3D 0 of customer 5 is queried as CustomerI3D 5,
            // CustomerSiteI3D -1.
            var result = await IoC.Get<IAssetManagementWindowsUpdateService>().GetDeviceUpdatePolicyByFilter(new WindowsUpdatesPolicyFilter()
            {
                CustomerI3D = site.CustomerSite.CustomerI3D,
                CustomerSiteI3D = site.CustomerSite.I3D == 0 ? -1 : site.CustomerSite.I3D,
                IsDeviceCategoryNull = true,
                IsDeviceI3DNull = true,
            });

            if (result.IsError || result.Data == null)
            {
                // Falls back to the customer policy and zeroes its I3D, as the other levels do.
                if (site.Parent is WindowsUpdateApprovalPolicyCustomerTreeItemViewModel customerTreeItemViewModel)
                {
                    var policy = await LoadCustomerPolicy(customerTreeItemViewModel);

                    if (policy != null)
                    {
                        policy.I3D = 0;
                    }

                    return policy;
                }

                return null;
            }

            return result.Data;
        }



        public async Task<AssetManagementWindowsUpdateDevicePolicyDTO?> LoadCustomerPolicy(WindowsUpdateApprovalPolicyCustomerTreeItemViewModel customer)
        {
            // Top of the chain: site, category and device keys must all be null, and there is no
            // further level, so an error or an empty result gives null.
            var result = await IoC.Get<IAssetManagementWindowsUpdateService>().GetDeviceUpdatePolicyByFilter(new WindowsUpdatesPolicyFilter()
            {
                CustomerI3D = customer.Customer.I3D,
                IsCustomerSiteI3DNull = true,
                IsDeviceCategoryNull = true,
                IsDeviceI3DNull = true,
            });

            if (result.IsError || result.Data == null)
            {
                return null;
            }

            return result.Data;
        }

        public async Task SavePolicy()
        {
            // GetData builds the DTO from the bound properties, writing into Policy when one is
            // loaded.
            var result = await IoC.Get<IAssetManagementWindowsUpdateService>().SaveOrUpdateDeviceUpdatePolicy(GetData());

            // On failure Policy is cleared and neither the tree nor the maintenance mode is
            // touched; the bound values keep what the user entered.
            if (result.IsError)
            {
                Policy = null;
                return;
            }

            Policy = result.Data;
            // Describes which scope now has a policy; SetTreePolicyImage matches tree entries on
            // these four keys and copies IsActive.
            var assignmentInformation = new AssetManagementWindowsUpdatePolicyAssignmentInformationDTO()
            {
                CustomerI3D = Policy.CustomerI3D,
                CustomerSiteI3D = Policy.CustomerSiteI3D,
                DeviceCategory = Policy.DeviceCategory,
                DeviceI3D = Policy.DeviceI3D,
                IsActive = Policy.IsActive
            };
            SetTreePolicyImage(Parent, assignmentInformation, callFromSave: true);
            // Reloads the bound properties from the returned DTO; the RebootOptions check below
            // reads the value set here.
            SetData();

            var serviceModeService = IoC.Get<IMonServiceModeService>();

            // Looks up a maintenance mode attached to this policy by its I3D; only the first match
            // is used.
            var existingServiceModeResult = await serviceModeService.GetMonServiceMode(new MonServiceModeFilter()
                                            {
                                                AssignedObjectType  = MonServiceModeAssignedObjectType.WindowsUpdatePolicy,
                                                AssignedObjectI3Ds = Policy.I3D.ObjectToList()
                                            });
            var existingServiceMode = existingServiceModeResult.Data.FirstOrDefault();


            // A maintenance mode is offered only for an active, timed policy whose reboot choice
            // is anything but OptionalNeverReboot; otherwise an existing one may be removed.
            // Example: an active Timed policy with AlwaysReboot asks to create or adjust, while
            // the same policy saved as inactive asks to delete.
            if (Policy.UpdateInstallationKind == UpdateInstallationKindEnum.Timed && RebootOptions != RestartOptions.OptionalNeverReboot && Policy.IsActive)
            {

                // The question depends on whether a mode already exists; both answers lead to the
                // same editor.
                string question = existingServiceMode == null
                    ? References.LocalizedStrings.PolicySettingsViewModel_SavePolicy_Wollen_Sie_einen_Wartungsmodus_für_diese_Richtlinie_einrichten_
                    : References.LocalizedStrings.PolicySettingsViewModel_SavePolicy_Für_diese_Richtlinie_existiert_ein_Wartungsmodus__Wollen_Sie_diesen_anpassen_;


                var dialogResult = IoC.Get<IMessageManager>().Show(question,
                    References.LocalizedStrings.ServiceModeEditViewModel_ServiceModeEditViewModel_Wartungsmodus,
                    MessageBoxButton.YesNo, MessageBoxImage.None);

                // Declining only skips the maintenance mode; the policy is already saved.
                if (dialogResult != MessageBoxResult.Yes)
                {
                    return;
                }


                // The editor gets a mode built from the saved policy and opens as a 450 by 350
                // modal dialog; the method waits until it closes.
                var viewModel = IoC.Get<ServiceModeEditViewModel>();
                viewModel.Initialize(GenerateNewServiceModeFromPolicy(Policy, existingServiceMode));
                var settings = WindowSettings.WithSize(450, 350, 450, 350);
                await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: settings);
            }
            else if (existingServiceMode != null)
            {
                // Any other combination with an existing mode offers to remove it; declining keeps
                // it.
                var deleteServiceModeAnswer = IoC.Get<IMessageManager>().Show(References.LocalizedStrings.PolicySettingsViewModel_SavePolicy_Für_diese_Richtline_existiert_ein_Wartungsmodus__Soll_dieser_gelöscht_werden_,
                    References.LocalizedStrings.ServiceModeEditViewModel_ServiceModeEditViewModel_Wartungsmodus,
                    MessageBoxButton.YesNo, MessageBoxImage.None);

                if (deleteServiceModeAnswer != MessageBoxResult.Yes)
                {
                    return;
                }

                await serviceModeService.DeleteMonServiceMode(new MonServiceModeFilter()
                {
                    I3Ds = existingServiceMode.I3D.ObjectToList()
                });

            }

        }

        private MonServiceMode GenerateNewServiceModeFromPolicy(AssetManagementWindowsUpdateDevicePolicyDTO policy, MonServiceModeDTO? existingServiceMode)
        {
            // An existing mode is passed to the MonServiceMode constructor; otherwise a new one is
            // named after the current local time in the current culture and carries the policy's
            // four scope keys and its I3D as the assigned object.
            var serviceMode = existingServiceMode != null ? new MonServiceMode(existingServiceMode) : new MonServiceMode()
            {
                Name = DateTime.Now.ToString(CultureInfo.CurrentCulture),
                CustomerI3D = (int)policy.CustomerI3D,
                CustomerSiteI3D = policy.CustomerSiteI3D,
                DeviceCategory = policy.DeviceCategory,
                DeviceI3D = policy.DeviceI3D,
                AssignedObjectType = MonServiceModeAssignedObjectType.WindowsUpdatePolicy,
                AssignedObjectI3D = policy.I3D
            };
            // In both cases the timing is rebuilt from the policy's TimedSettings, so an existing
            // mode's schedule is replaced with the policy's.
            serviceMode.TimingSetting = new TimingSetting(policy.TimedSettings);
            return serviceMode;
        }

        public async Task ResetPolicy()
        {
            // Nothing happens unless the user answers Yes.
            var result = IoC.Get<IMessageManager>().Show(References.LocalizedStrings.PolicySettingsViewModel_ResetPolicy_WollenSieDieseRichtlinieWirklichZurücksetzenDabeiWirdDieRichtlinieAusDemSystemEntfernt,
                References.LocalizedStrings.PolicySettingsViewModel_ResetPolicy_RichtlinieZurücksetzen,
                MessageBoxButton.YesNo, MessageBoxImage.None);

            if (result == MessageBoxResult.Yes)
            {
                // Captured before the delete so the matching tree entries can be removed by the
                // policy's scope keys; null when no policy is loaded.
                var assignmentInformation = Policy == null ? null : new AssetManagementWindowsUpdatePolicyAssignmentInformationDTO()
                {
                    CustomerI3D = Policy.CustomerI3D,
                    CustomerSiteI3D = Policy.CustomerSiteI3D,
                    DeviceCategory = Policy.DeviceCategory,
                    DeviceI3D = Policy.DeviceI3D,
                    IsActive = Policy.IsActive
                };

                // Clears the bound values; Policy stays set until Initialize reloads it.
                ResetData();
                // Only a record stored for this node (I3D > 0) is deleted and removed from the
                // tree; an inherited copy has I3D 0 and is left alone.
                if (Policy != null && Policy.I3D > 0)
                {
                    await IoC.Get<IAssetManagementWindowsUpdateService>().DeleteDeviceUpdatePolicyByI3D(Policy.I3D);

                    SetTreePolicyImage(Parent, assignmentInformation, isResetOption: true, callFromSave: true);
                }


                // Reloads from the service, so after a delete the node shows the policy inherited
                // from the next level up, if there is one.
                await Initialize(_approvalVM);
            }
        }

        /// <summary>
        /// Copies Policy into the bound properties and does nothing when Policy is null. Nullable
        /// DTO values fall back to 0, false, the enum default or 10 seconds for the timer.
        /// </summary>
        public void SetData()
        {
            if (Policy == null)
            {
                return;
            }
            
            IsPolicyActive = Policy.IsActive;
            Critical = Policy.AutoUpdateApproval.Critical;
            Important = Policy.AutoUpdateApproval.Important;
            Moderate = Policy.AutoUpdateApproval.Moderate;
            Low = Policy.AutoUpdateApproval.Low;
            Other = Policy.AutoUpdateApproval.Other;

            DelayCriticalUpdatesDays = Policy.CriticalMinAgeDays ?? 0;
            DelayImportantUpdatesDays = Policy.ImportantMinAgeDays ?? 0;
            DelayModerateUpdatesDays = Policy.ModerateMinAgeDays ?? 0;
            DelayLowUpdatesDays = Policy.LowMinAgeDays ?? 0;
            DelayOtherUpdatesDays = Policy.OtherMinAgeDays ?? 0;

            UpdateInstallationKind = Policy.UpdateInstallationKind;
            SelectedTimePlan = Policy.TimedSettings.SelectedTimePlan;
            SelectedDaySeedOptions = Policy.TimedSettings.SelectedDaySeedOptions ?? default;
            SelectedDayOption = Policy.TimedSettings.SelectedDayOption ?? default;
            TimedInstallationStartTime = Policy.TimedSettings.TimedInstallationStartTime;
            UseAllDayToPatch = Policy.TimedSettings.UseAllDayToPatch ?? false;

            Monday = Policy.TimedSettings.Monday;
            Tuesday = Policy.TimedSettings.Tuesday;
            Wednesday = Policy.TimedSettings.Wednesday;
            Thursday = Policy.TimedSettings.Thursday;
            Friday = Policy.TimedSettings.Friday;
            Saturday = Policy.TimedSettings.Saturday;
            Sunday = Policy.TimedSettings.Sunday;

            // Cleared first so it only becomes true when the CanRequestReboot branch finds both
            // delay values.
            AllowUserToDelayRestart = false;

            // The Restart and Shutdown flags take priority over Reboot and undo GetData's
            // AlwaysReboot and AlwaysShutdown cases; with both flags set, shutdown wins. Example:
            // Restart true and Shutdown false gives AlwaysReboot whatever Reboot holds.
            if (Policy.Restart && Policy.Shutdown)
            {
                RebootOptions = RestartOptions.AlwaysShutdown;
            }
            else if (Policy.Restart)
            {
                RebootOptions = RestartOptions.AlwaysReboot;
            }
            else if (Policy.Shutdown)
            {
                RebootOptions = RestartOptions.AlwaysShutdown;
            }
            else
            {
                // Only with neither flag set does Reboot pick one of the optional choices; a
                // Reboot value outside these three cases leaves RebootOptions unchanged.
                switch (Policy.Reboot)
                {
                    case WindowsUpdateInstallationRebootBehavior.NeverReboot:
                        RebootOptions = RestartOptions.OptionalNeverReboot;
                        break;

                    case WindowsUpdateInstallationRebootBehavior.CanRequestReboot:
                        RebootOptions = RestartOptions.OptionalCanRequestReboot;

                        // Delay settings count only when both are present; otherwise
                        // MaxRestartDelayCount and RestartDelayOptions keep their previous values.
                        if (Policy.MaxRestartRequests != null && Policy.RestartDelayOptions != null)
                        {
                            AllowUserToDelayRestart = true;
                            MaxRestartDelayCount = (int)Policy.MaxRestartRequests;
                            RestartDelayOptions = (RestartDelayOptions)Policy.RestartDelayOptions;
                        }
                        break;

                    case WindowsUpdateInstallationRebootBehavior.AlwaysReboot:
                        RebootOptions = RestartOptions.OptionalAlwaysReboot;
                        break;
                }
            }

            WakeOnLan = Policy.WakeOnLan;
            EnableIntelligentUpdate = Policy.IntelligentUpdateActive ?? false;
            TimerSeconds = Policy.IntelligentUpdateTimerSeconds ?? 10;
            // Set to true whatever the DTO holds, matching GetData, which always writes
            // LogoutUsers as true.
            LogoutUser = true;
            UpdateOffice = Policy.UpdateOffice ?? false;
        }

        /// <summary>
        /// Builds the DTO to save. When Policy is loaded it is changed in place and returned, so
        /// the bound values reach Policy even if the save then fails; otherwise a new DTO is
        /// filled.
        /// </summary>
        public AssetManagementWindowsUpdateDevicePolicyDTO GetData()
        {
            var policy = Policy != null ? Policy : new AssetManagementWindowsUpdateDevicePolicyDTO();

            // Scope keys come from the node type: the customer level nulls the site, category and
            // device keys, and each lower level adds one key. Site id 0 is stored as -1, the value
            // the load methods query with.
            switch (Parent)
            {
                case WindowsUpdateApprovalPolicyCustomerTreeItemViewModel customerTreeItemViewModel:
                    policy.CustomerI3D = customerTreeItemViewModel.Customer.I3D;
                    policy.CustomerSiteI3D = null;
                    policy.DeviceCategory = null;
                    policy.DeviceI3D = null;
                    break;

                case WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel customerSiteTreeItemViewModel:
                    policy.CustomerI3D = customerSiteTreeItemViewModel.CustomerSite.CustomerI3D;
                    policy.CustomerSiteI3D = customerSiteTreeItemViewModel.CustomerSite.I3D == 0 ? -1 : customerSiteTreeItemViewModel.CustomerSite.I3D;
                    policy.DeviceCategory = null;
                    policy.DeviceI3D = null;
                    break;

                case WindowsUpdateApprovalPolicyCategoryTreeItemViewModel categoryTreeItemViewModel:
                    // Under a site the site keys are copied; under a customer the site key is null
                    // and a missing customer gives -1; under any other parent the keys already on
                    // the DTO stay.
                    switch (categoryTreeItemViewModel.Category.Parent)
                    {
                        case WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel site:
                            policy.CustomerI3D = site.CustomerSite.CustomerI3D;
                            policy.CustomerSiteI3D = site.CustomerSite.I3D == 0 ? -1 : site.CustomerSite.I3D;
                            break;
                        default:
                        {
                            if (categoryTreeItemViewModel.Category.Parent is WindowsUpdateApprovalPolicyCustomerTreeItemViewModel customerItem)
                            {
                                policy.CustomerI3D = customerItem.Customer?.I3D ?? -1;
                                policy.CustomerSiteI3D = null;
                            }

                            break;
                        }
                    }

                    policy.DeviceCategory = categoryTreeItemViewModel.Category.Kind;
                    policy.DeviceI3D = null;
                    break;

                case WindowsUpdateApprovalPolicyDeviceTreeItemViewModel deviceTreeItemViewModel:
                    // Requires the device to have a customer, since Value on null throws, and its
                    // tree parent to be a category node. A missing or zero site id becomes -1:
                    // site null or 0 gives -1, site 12 gives 12.
                    policy.CustomerI3D = deviceTreeItemViewModel.Device.CustomerI3D!.Value;
                    policy.CustomerSiteI3D = deviceTreeItemViewModel.Device.CustomerSiteI3D == null || deviceTreeItemViewModel.Device.CustomerSiteI3D == 0 ? -1 : deviceTreeItemViewModel.Device.CustomerSiteI3D!.Value;
                    policy.DeviceCategory =
                        ((WindowsUpdateApprovalPolicyCategoryTreeItemViewModel)Parent.Parent).Category.Kind;
                    policy.DeviceI3D = deviceTreeItemViewModel.Device.I3D;
                    break;
            }

            policy.IsActive = IsPolicyActive;

            // A new approval object replaces the old one, and TimedSettings below likewise, so
            // earlier values on the DTO do not survive in either.
            policy.AutoUpdateApproval = new AssetManagementWindowsUpdateAutoUpdateApprovalDTO
            {
                Critical = Critical,
                Important = Important,
                Moderate = Moderate,
                Low = Low,
                Other = Other
            };

            policy.CriticalMinAgeDays = DelayCriticalUpdatesDays;
            policy.ImportantMinAgeDays = DelayImportantUpdatesDays;
            policy.ModerateMinAgeDays = DelayModerateUpdatesDays;
            policy.LowMinAgeDays = DelayLowUpdatesDays;
            policy.OtherMinAgeDays = DelayOtherUpdatesDays;
            policy.UpdateInstallationKind = UpdateInstallationKind;

            policy.TimedSettings = new AssetManagementWindowsUpdateTimedSettingsDTO()
            {
                SelectedTimePlan = SelectedTimePlan,
                SelectedDaySeedOptions =SelectedDaySeedOptions,
                SelectedDayOption = SelectedDayOption,
                TimedInstallationStartTime = TimedInstallationStartTime,
                UseAllDayToPatch = UseAllDayToPatch
            };

            policy.TimedSettings.Monday = Monday;
            policy.TimedSettings.Tuesday = Tuesday;
            policy.TimedSettings.Wednesday = Wednesday;
            policy.TimedSettings.Thursday = Thursday;
            policy.TimedSettings.Friday = Friday;
            policy.TimedSettings.Saturday = Saturday;
            policy.TimedSettings.Sunday = Sunday;

            // Splits RebootOptions into Reboot plus the Restart and Shutdown flags. AlwaysReboot
            // and AlwaysShutdown store Reboot as NeverReboot with one flag set, and SetData checks
            // the flags first. MaxRestartRequests and RestartDelayOptions are written only in the
            // CanRequestReboot case; the other cases leave what the DTO had.
            switch (RebootOptions)
            {
                case RestartOptions.OptionalNeverReboot:
                    policy.Reboot = WindowsUpdateInstallationRebootBehavior.NeverReboot;
                    policy.Restart = false;
                    policy.Shutdown = false;
                    break;

                case RestartOptions.OptionalCanRequestReboot:
                    policy.Reboot = WindowsUpdateInstallationRebootBehavior.CanRequestReboot;

                    // Without the user delay option both values are stored as null, which SetData
                    // reads as delay not allowed.
                    if (AllowUserToDelayRestart)
                    {
                        policy.MaxRestartRequests = MaxRestartDelayCount;
                        policy.RestartDelayOptions =RestartDelayOptions;
                    }
                    else
                    {
                        policy.MaxRestartRequests = null;
                        policy.RestartDelayOptions = null;
                    }

                    policy.Shutdown = false;
                    policy.Restart = false;
                    break;

                case RestartOptions.OptionalAlwaysReboot:
                    policy.Reboot = WindowsUpdateInstallationRebootBehavior.AlwaysReboot;
                    policy.Restart = false;
                    policy.Shutdown = false;
                    break;

                case RestartOptions.AlwaysReboot:
                    policy.Reboot = WindowsUpdateInstallationRebootBehavior.NeverReboot;
                    policy.Restart = true;
                    policy.Shutdown = false;
                    break;

                case RestartOptions.AlwaysShutdown:
                    policy.Reboot = WindowsUpdateInstallationRebootBehavior.NeverReboot;
                    policy.Shutdown = true;
                    policy.Restart = false;
                    break;

            }

            policy.WakeOnLan = WakeOnLan;
            policy.IntelligentUpdateActive = EnableIntelligentUpdate;
            policy.IntelligentUpdateTimerSeconds = TimerSeconds;
            policy.LogoutUsers = true; // set always true at the moment
            policy.UpdateOffice = UpdateOffice;

            return policy;
        }

        /// <summary>
        /// Returns the bound properties to the defaults of an empty policy: enum values 0, the
        /// first entry of each list, start time today at midnight, AlwaysReboot and a 10 second
        /// timer. It does not change Policy, MaxRestartDelayCount or RestartDelayOptions, and it
        /// needs InitializeLists to have filled the lists.
        /// </summary>
        public void ResetData()
        {
            IsPolicyActive = false;
            Critical = 0;
            DelayCriticalUpdatesDays = 0;
            Important = 0;
            DelayImportantUpdatesDays = 0;
            Moderate = 0;
            DelayModerateUpdatesDays = 0;
            Low = 0;
            DelayLowUpdatesDays = 0;
            Other = 0;
            DelayOtherUpdatesDays = 0;

            UpdateInstallationKind = 0;
            SelectedTimePlan = TimePlans.First();
            SelectedDaySeedOptions = DaySeedOptions.First();
            SelectedDayOption = DayOptions.First();
            TimedInstallationStartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            
            Monday = false;
            Tuesday = false;
            Wednesday = false;
            Thursday = false;
            Friday = false;
            Saturday = false;
            Sunday = false;

            RebootOptions= RestartOptions.AlwaysReboot;
            AllowUserToDelayRestart = false;

            WakeOnLan = false;
            EnableIntelligentUpdate = false;
            TimerSeconds = 10;
            LogoutUser = true;

            UpdateOffice = false;
        }

        /// <summary>
        /// Records an assignment change in the tree. The first call (callFromSave true) climbs to
        /// the customer node, updates it and recurses with callFromSave false; each policy node
        /// below is updated in turn, stopping at device nodes, so the whole customer subtree gets
        /// the change whichever node the policy belongs to.
        /// </summary>
        private void SetTreePolicyImage(TreeItemViewModel treeItemViewModel,
            AssetManagementWindowsUpdatePolicyAssignmentInformationDTO assignmentInformation, bool isResetOption = false, bool callFromSave = false)

        {
            if (callFromSave)
            {
                WindowsUpdateApprovalPolicyCustomerTreeItemViewModel customerTreeItemViewModel =
                    treeItemViewModel as WindowsUpdateApprovalPolicyCustomerTreeItemViewModel;


                // The node may itself be the customer node; otherwise the nearest customer
                // ancestor is used, and with none nothing is updated.
                if (customerTreeItemViewModel == null)
                {
                    customerTreeItemViewModel = treeItemViewModel.GetParent<WindowsUpdateApprovalPolicyCustomerTreeItemViewModel>();

                    if (customerTreeItemViewModel == null)
                    {
                        return;
                    }
                }

                // A customer node without a customer gets no entry-by-entry update; the whole tree
                // is reloaded through the approval view model without waiting, which needs
                // Initialize to have stored it.
                if (customerTreeItemViewModel.Customer == null)
                {
                    _approvalVM.LoadTreeControl().Forget();
                    return;
                }

                // Reset removes every entry with the same four keys; save copies IsActive into a
                // matching entry or adds the new one, so this path adds at most one entry per
                // scope.
                if (isResetOption)
                {
                    customerTreeItemViewModel.AllPolicyAssignments.RemoveWhere(x => x.CustomerI3D == assignmentInformation.CustomerI3D
                                                                                    && x.CustomerSiteI3D == assignmentInformation.CustomerSiteI3D
                                                                                    && x.DeviceCategory == assignmentInformation.DeviceCategory
                                                                                    && x.DeviceI3D == assignmentInformation.DeviceI3D);
                }
                else
                {

                    var item = customerTreeItemViewModel.AllPolicyAssignments.FirstOrDefault(x => x.CustomerI3D == assignmentInformation.CustomerI3D
                                                                                                  && x.CustomerSiteI3D == assignmentInformation.CustomerSiteI3D
                                                                                                  && x.DeviceCategory == assignmentInformation.DeviceCategory
                                                                                                  && x.DeviceI3D == assignmentInformation.DeviceI3D);
                    if (item == null)
                    {
                        customerTreeItemViewModel.AllPolicyAssignments.Add(assignmentInformation);
                    }
                    else
                    {
                        item.IsActive = assignmentInformation.IsActive;
                    }
                }


                // ValidatePolicy(false) runs on each updated node after its assignment list
                // changes.
                customerTreeItemViewModel.ValidatePolicy(false);


                foreach (var childItem in customerTreeItemViewModel.Children)
                {
                    SetTreePolicyImage(childItem, assignmentInformation, isResetOption, false);
                }
            }
            else
            {
                // Children that are not policy tree nodes are skipped, along with everything under
                // them.
                var treeItemViewItemViewModel = treeItemViewModel as WindowsUpdateApprovalPolicyBaseTreeItemViewModel;

                if (treeItemViewItemViewModel == null)
                {
                    return;
                }

                if (isResetOption)
                {
                    treeItemViewItemViewModel.AllPolicyAssignments.RemoveWhere(x => x.CustomerI3D == assignmentInformation.CustomerI3D
                                                                                    && x.CustomerSiteI3D == assignmentInformation.CustomerSiteI3D
                                                                                    && x.DeviceCategory == assignmentInformation.DeviceCategory
                                                                                    && x.DeviceI3D == assignmentInformation.DeviceI3D);
                }
                else
                {

                    var item = treeItemViewItemViewModel.AllPolicyAssignments.FirstOrDefault(x => x.CustomerI3D == assignmentInformation.CustomerI3D
                                                                                                  && x.CustomerSiteI3D == assignmentInformation.CustomerSiteI3D
                                                                                                  && x.DeviceCategory == assignmentInformation.DeviceCategory
                                                                                                  && x.DeviceI3D == assignmentInformation.DeviceI3D);
                    if (item == null)
                    {
                        treeItemViewItemViewModel.AllPolicyAssignments.Add(assignmentInformation);
                    }
                    else
                    {
                        item.IsActive = assignmentInformation.IsActive;
                    }
                }

                treeItemViewItemViewModel.ValidatePolicy(false);

                // Device nodes are the leaves, so recursion stops there.
                if (!(treeItemViewItemViewModel is WindowsUpdateApprovalPolicyDeviceTreeItemViewModel))
                {
                    foreach (var childItem in treeItemViewItemViewModel.Children)
                    {
                        SetTreePolicyImage(childItem, assignmentInformation, isResetOption, false);
                    }
                }


            }
        }

    }
}
