/*
 * Backs a window for managing agent update groups: each group gets a target version from the
 * stable, beta or nightly channel and a list of conditional assignments. DoInitialize loads the
 * offered versions, the groups and all conditional assignments of the group parent type, then
 * builds group objects marked unchanged and sorted with the default group first. Save sends only
 * changed groups and then reloads everything. Deleting or editing a conditional assignment writes
 * to the service at once, outside Save. Customers and sites are fetched once through lazies that
 * are also handed to every assignment dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using Size = Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.AgentUpdateGroupManagement
{
    /// <summary>
    /// Group edits are kept in memory until Save. Group deletion and all conditional assignment
    /// actions act on the current selection, and the command guards below control which of them are
    /// enabled.
    /// </summary>
    public class AgentUpdateGroupManagementViewModel : RiverViewModel
    {
        private readonly IMonConditionalAssignmentService _conditionalAssignmentService;
        private readonly IWindowManager _windowManager;
        private readonly IRMMAgentUpdateGroupService _rmmAgentUpdateGroupService;
        private AgentUpdateGroup _selectedAgentUpdateGroup;
        private ObservableCollection<AgentUpdateGroup> _agentUpdateGroups;
        /// <summary>
        /// Holds every channel's offered versions plus any stored group target that is no longer
        /// offered, so each group's current selection can be shown.
        /// </summary>
        private ChannelVersionEntry[] _allAvailableVersions;
        /// <summary>
        /// Created once in the constructor and passed to each dialog, so every dialog and this view
        /// model share one fetch.
        /// </summary>
        private readonly AsyncLazy<List<CustomerSite>> _customerSitesLazy;
        private readonly AsyncLazy<IList<CustomerPreviewDTO>> _customersLazy;
        private MonConditionalAssignment _selectedConditionalAssignment;
        /// <summary>
        /// Read once in the constructor and passed into every group built in DoInitialize.
        /// </summary>
        private readonly bool _hasGlobalCustomerRight;
        private bool _showAllChannels;

        public bool ShowAllChannels
        {
            get => _showAllChannels;
            set
            {
                if (Set(ref _showAllChannels, value)) 
                {
                    // FilteredAvailableVersions has no backing field, so its change has to be
                    // raised by hand whenever either of its inputs changes.
                    NotifyOfPropertyChange(nameof(FilteredAvailableVersions));
                }
            }
        }

        public ICommand AddCommand { get; set; }
        public ICommand DeleteCommand { get; set; }
        public ICommand AddConditionalAssignmentCommand { get; set; }
        public ICommand CopyConditionalAssignmentCommand { get; set; }
        public ICommand EditConditionalAssignmentCommand { get; set; }
        public ICommand DeleteConditionalAssignmentCommand { get; set; }

        public ObservableCollection<AgentUpdateGroup> AgentUpdateGroups
        {
            get => _agentUpdateGroups;
            set => Set(ref _agentUpdateGroups, value);
        }

        public AgentUpdateGroup SelectedAgentUpdateGroup
        {
            get => _selectedAgentUpdateGroup;
            set => Set(ref _selectedAgentUpdateGroup, value);
        }

        public MonConditionalAssignment SelectedConditionalAssignment
        {
            get => _selectedConditionalAssignment;
            set => Set(ref _selectedConditionalAssignment, value);
        }

        public ChannelVersionEntry[] AllAvailableVersions
        {
            get => _allAvailableVersions;
            set
            {
                if (Set(ref _allAvailableVersions, value)) 
                {
                    NotifyOfPropertyChange(nameof(FilteredAvailableVersions));
                }
            }
        }

        /// <summary>
        /// Unless all channels are shown, keeps only entries whose channel is the one DoInitialize
        /// assigns to stable versions. For example, entries stable 1.0, beta 1.1 and nightly 1.2
        /// filter to stable 1.0 alone. Returns null while AllAvailableVersions is null.
        /// </summary>
        public ChannelVersionEntry[] FilteredAvailableVersions
        {
            get
            {
                return !_showAllChannels 
                    ? AllAvailableVersions?.Where(v => v.Channel == MonUnknown.AgentUpdateChannel).ToArray()
                    : AllAvailableVersions;
            }
        }

        /// <summary>
        /// Filled by LoadCustomersAndSites only after both lazies resolve.
        /// </summary>
        public BindableCollection<CustomerSite> CustomerSites { get; set; }
        public BindableCollection<CustomerPreviewDTO> Customers { get; set; }

        public AgentUpdateGroupManagementViewModel(
            IMessageManager messageManager, 
            IRMMAgentUpdateGroupService rmmAgentUpdateGroupService, 
            IAuthenticationHandler authenticationHandler, 
            IMonConditionalAssignmentService conditionalAssignmentService, 
            IWindowManager windowManager,
            ICustomerSiteService customerSiteService, 
            ICustomerService customerService
        ) : base(messageManager, LocalizedStrings.AgentUpdateGroupManagement, WindowSettingsHelper.Medium, true)
        {
            _conditionalAssignmentService = conditionalAssignmentService;
            _windowManager = windowManager;
            _rmmAgentUpdateGroupService = rmmAgentUpdateGroupService;

            // The right check is awaited synchronously here, so the result stays fixed for the
            // life of this view model. An unsuccessful result counts as no right.
            _hasGlobalCustomerRight = authenticationHandler.HasRight(24090001).GetAwaiter().GetResult().IsSuccess;

            // The body runs on the first GetValueAsync, and later callers get the same task.
            _customersLazy = new AsyncLazy<IList<CustomerPreviewDTO>>(async () =>
            {
                Result<List<CustomerPreviewDTO>> customers = await customerService.SearchCustomersWithAssetManagementEntrys(MonUnknown.UnknownDTO);
                return customers.Data;
            });

            // Requests sites with a default request object and wraps each returned item in a
            // CustomerSite.
            _customerSitesLazy = new AsyncLazy<List<CustomerSite>>(async () =>
                    (await customerSiteService.GetCustomerSites(new()))
                 .Data.Select(x => new CustomerSite(x)).ToList());

            // Started without awaiting, so the constructor returns before Customers and
            // CustomerSites are set.
            LoadCustomersAndSites().Forget();
        }

        protected override async Task DoInitialize()
        {
            var availableVersions = await _rmmAgentUpdateGroupService.GetAvailableAgentVersions();


            // Flattens the three channel lists into one, tagging each entry with its channel.
            // EmptyIfNull makes a missing list add nothing: stable [1.0], beta null and nightly
            // [1.2] give two entries.
            var allVersions = availableVersions.Stable
                .EmptyIfNull()
                .Select(v => new ChannelVersionEntry
                {
                    Channel = MonUnknown.AgentUpdateChannel,
                    Version = v.Version
                })
                .Concat(availableVersions.Beta
                    .EmptyIfNull()
                    .Select(v => new ChannelVersionEntry
                    {
                        Channel = MonUnknown.AgentUpdateBetaChannel,
                        Version = v.Version
                    }))
                .Concat(availableVersions.Nightly
                    .EmptyIfNull()
                    .Select(v => new ChannelVersionEntry
                    {
                        Channel = MonUnknown.AgentUpdateNightlyChannel,
                        Version = v.Version
                    }))
                .ToList();

            var updateGroups = await _rmmAgentUpdateGroupService.GetRMMAgentUpdateGroups();

            // A target is matched on both version and channel, so 1.0 in beta is added even when
            // 1.0 is offered in stable. Groups without a target version add nothing.
            foreach (var dto in updateGroups.Where(dto => dto.TargetVersion != null))
            {
                if (!allVersions.Any(v => v.Version == dto.TargetVersion && v.Channel == dto.Channel))
                {
                    allVersions.Add(new ChannelVersionEntry { Version = dto.TargetVersion, Channel = dto.Channel });
                }
            }


            // Set through the property so the filtered list is refreshed too.
            AllAvailableVersions = allVersions.ToArray();

            // Fetches the assignments of all groups in one call; each group below takes the ones
            // whose ParentObjectI3D equals its I3D.
            var conditionalAssignments = await _conditionalAssignmentService.GetMonConditionalAssignments(new()
            {
                ParentObjectType = MonConditionalAssignmentParentType.RMMUpdateAgentGroup
            });

            // After building, groups are ordered with the default group first and then by name.
            AgentUpdateGroups = updateGroups.Select(x =>
            {
                var group = new AgentUpdateGroup(x,
                    conditionalAssignments.Where(y => y.ParentObjectI3D == x.I3D)
                        .Select(y => new MonConditionalAssignment(y)).ToList(), _hasGlobalCustomerRight)
                {
                    // Every group with a non-null target finds a match, because of the loop above.
                    // Otherwise the selection stays null.
                    SelectedVersionEntry =  AllAvailableVersions.FirstOrDefault(v => v.Version == x.TargetVersion && v.Channel == x.Channel)
                };
                // Called after the initializer has set SelectedVersionEntry, so the loaded values
                // form the unchanged baseline.
                group.SetUnchanged();
                return group;
            })
                 .OrderByDescending(x => x.IsDefault)
                 .ThenBy(x => x.Name)
                 .ToObservableCollection();

            SelectedAgentUpdateGroup = AgentUpdateGroups.FirstOrDefault();
            // Turns on all channels when any group targets a non-stable channel; otherwise that
            // group's selection would be missing from the filtered list. One nightly group is
            // enough.
            ShowAllChannels = AgentUpdateGroups.Any(g => g.SelectedVersionEntry?.Channel != null && g.SelectedVersionEntry.Channel != MonUnknown.AgentUpdateChannel);
        }

        /// <summary>
        /// Both fetches start before the await, so they run at the same time. After WhenAll both
        /// tasks have completed, so reading Result does not block.
        /// </summary>
        private async Task LoadCustomersAndSites()
        {
            var customers = _customersLazy.GetValueAsync();
            var customerSites = _customerSitesLazy.GetValueAsync();

            await Task.WhenAll(customers, customerSites);

            Customers = new(customers.Result);

            CustomerSites = new(customerSites.Result);
        }

        public override void InitCommands()
        {
            AddCommand = new DelegateCommand(Add);
            // Deleting the group and adding an assignment to it are unavailable for the default
            // group or when no group is selected.
            DeleteCommand = new AsyncCommand(Delete, SelectedGroupIsNotDefault);

            AddConditionalAssignmentCommand = new DelegateCommand(AddConditionalAssignment, SelectedGroupIsNotDefault);
            // These three act on the selected assignment and need one to be selected.
            CopyConditionalAssignmentCommand = new DelegateCommand(CopyConditionalAssignment, ConditionalAssignmentIsSelected);
            DeleteConditionalAssignmentCommand = new AsyncCommand(DeleteConditionalAssignment, ConditionalAssignmentIsSelected);
            EditConditionalAssignmentCommand = new AsyncCommand(EditConditionalAssignment, ConditionalAssignmentIsSelected);

            base.InitCommands();
        }

        protected override async Task Save()
        {
            // Only groups reporting changes become requests. With none, the method returns without
            // calling the service or reloading.
            var requests = AgentUpdateGroups.Where(x => x.HasChanges).Select(x => x.ToSaveRequest()).ToList();

            if (!requests.Any())
            {
                return;
            }

            await _rmmAgentUpdateGroupService.SaveOrUpdateRMMAgentUpdateGroups(requests);
            // Reloading replaces the groups collection and resets the selection to the first
            // group.
            await Initialize();
        }

        private void Add()
        {
            // A new group starts with the first version the filter currently shows, or null when
            // none is shown.
            AgentUpdateGroups.Add(new AgentUpdateGroup
            {
                SelectedVersionEntry = FilteredAvailableVersions?.FirstOrDefault(), 
                Name = LocalizedStrings.AgentUpdateGroupManagementViewModel_Add_Neue_Agent_Update_Gruppe,
            });
        }

        private async Task Delete()
        {
            // Any answer other than Yes, including Cancel, leaves everything as it is.
            var result = MessageManager.Show(LocalizedStrings.AgentUpdateGroupManagementViewModel_Delete_Wollen_Sie_die_ausgewählte_Agent_Update_Gruppe_wirklich_löschen_, LocalizedStrings.Löschen, MessageBoxButton.YesNoCancel, MessageBoxImage.None);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // A group with I3D 0 exists only in this list, so it is removed without calling the
            // service.
            if (SelectedAgentUpdateGroup.I3D > 0)
            {
                await _rmmAgentUpdateGroupService.DeleteRMMAgentUpdateGroup(SelectedAgentUpdateGroup.I3D);
            }

            AgentUpdateGroups.Remove(SelectedAgentUpdateGroup);
            // Selection moves to the first remaining group, or null if the list is empty.
            SelectedAgentUpdateGroup = AgentUpdateGroups.FirstOrDefault();
        }

        private void AddConditionalAssignment()
        {
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            Size size = Size.WithSize(1150, 650, 1150, 650);
            // InitCreate is not awaited. The callback reads SelectedAgentUpdateGroup when it runs,
            // so the assignment goes to whichever group is selected at that moment.
            viewModel.InitCreate(SelectedAgentUpdateGroup.I3D, MonConditionalAssignmentParentType.RMMUpdateAgentGroup, _customersLazy, _customerSitesLazy, assignment =>
            {
                SelectedAgentUpdateGroup.ConditionalAssignments.Add(assignment);
            }, SelectedAgentUpdateGroup.Name!).Forget();
            // The window is opened without awaiting, so the command returns at once.
            _windowManager.ShowWindowAsync(viewModel, settings: size);
        }

        private void CopyConditionalAssignment()
        {
            var dto = SelectedConditionalAssignment.ToDto();

            // An I3D of 0 marks the copy as a new record, and its name gets the localized copy
            // suffix.
            dto.I3D = 0;
            dto.Name = dto.Name + " " + LocalizedStrings.MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie + MonUnknown.CloseBrackets;

            var copy = new MonConditionalAssignment(dto);

            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            Size size = Size.WithSize(1150, 650, 1150, 650);
            viewModel.InitCreate(copy, _customersLazy, _customerSitesLazy, assignment =>
            {
                SelectedAgentUpdateGroup.ConditionalAssignments.Add(assignment);
            }).Forget();
            _windowManager.ShowWindowAsync(viewModel, settings: size);
        }


        private async Task DeleteConditionalAssignment()
        {
            var result = MessageManager.Show(LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie, LocalizedStrings.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen, MessageBoxButton.YesNo, MessageBoxImage.None);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // The assignment is marked disabled and saved rather than removed through the service.
            // It is taken out of the group's list only after that save completes.
            SelectedConditionalAssignment.IsDisabled = true;
            await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(SelectedConditionalAssignment.ToDto().ObjectToList());
            SelectedAgentUpdateGroup.ConditionalAssignments.Remove(SelectedConditionalAssignment);
        }

        private Task EditConditionalAssignment()
        {
            var viewModel = IoC.Get<MonEditCheckBundleAssignmentViewModel>();
            Size size = Size.WithSize(1150, 650, 1150, 650);

            // Changes arrive through the callback, which sends the edited assignment to the
            // service by itself.
            viewModel.InitEdit(SelectedConditionalAssignment, _customersLazy, _customerSitesLazy, async assignment =>
            {
                // Edits are written to the service as soon as the dialog reports back, separately
                // from Save. The save is awaited, so errors surface.
                await _conditionalAssignmentService.SaveOrUpdateMonConditionalAssignments(assignment.ToDto().ObjectToList());

            }).Forget();

            // Returning the window task lets the async command wait for the window call.
            return _windowManager.ShowWindowAsync(viewModel, settings: size);
        }

        private bool SelectedGroupIsNotDefault()
        {
            return SelectedAgentUpdateGroup != null && !SelectedAgentUpdateGroup.IsDefault;
        }

        private bool ConditionalAssignmentIsSelected()
        {
            return SelectedConditionalAssignment != null;
        }
    }

    /// <summary>
    /// Pairs a version with its channel. ToString returns only the version, for display.
    /// </summary>
    public class ChannelVersionEntry
    {
        public string Channel { get; set; }
        public string Version { get; set; }

        public override string ToString()
        {
            return Version;
        }

        /// <summary>
        /// Two entries are equal when both channel and version match by ordinal comparison. Null
        /// fields are equal only to null.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj is not ChannelVersionEntry other)
            {
                return false;
            }

            return string.Equals(Channel, other.Channel, StringComparison.Ordinal) &&
                   string.Equals(Version, other.Version, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the two string hashes with a multiplier, using 0 for a null field, so
                // entries that are equal under Equals get the same hash.
                return ((Channel?.GetHashCode() ?? 0) * 397) ^ (Version?.GetHashCode() ?? 0);
            }
        }
    }
}
