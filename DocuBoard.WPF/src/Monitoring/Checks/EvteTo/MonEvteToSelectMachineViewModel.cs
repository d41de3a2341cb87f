/*
 * Lets the user pick one inventoried host of a customer, then lists that host's machines and their
 * storage units, all preselected, and hands the host, the chosen machines, the chosen units and
 * two default limit settings to a callback. Initialize must run first, because it stores that
 * callback and fills Hosts. Each assignment to SelectedHost starts Load, which runs LoadMachines
 * before LoadLuns because the storage query is built from the machines just loaded, and IsLoading
 * is true while this runs. Accept passes the selection to the callback and closes the dialog,
 * while Cancel closes it without calling the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.EvteTo;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Checks.EvteTo
{
    /// <summary>
    /// Dialog for picking one inventoried EvteTo host of a customer plus the machines and storage
    /// units to watch; Accept hands the choice to the callback given to Initialize.
    /// </summary>
    public sealed class MonEvteToSelectMachineViewModel : Screen
    {
        private readonly IAssetManagementHvServerService _hvServerService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementVmServerService _evteToService;

        private MonEvteToCheckLimitConfiguration _defaultDatastoreLimit;
        private MonEvteToCheckLimitConfiguration _defaultRamLimit;
        private BindableCollection<AssetManagementVMHostDTO> _hosts;
        private bool _isLoading;
        private BindableCollection<AssetManagementVirtualLunsDTO> _luns;
        private BindableCollection<AssetManagementVMMachineDTO> _machines;
        private AssetManagementVMHostDTO _selectedHost;
        private BindableCollection<AssetManagementVirtualLunsDTO> _selectedLuns;
        private BindableCollection<AssetManagementVMMachineDTO> _selectedMachines;
        /// <summary>
        /// Stored by Initialize and invoked only by Accept, with arguments in this order: host,
        /// selected machines, selected units, default RAM limit, default datastore limit.
        /// </summary>
        private Action<AssetManagementVMHostDTO, List<AssetManagementVMMachineDTO>, List<AssetManagementVirtualLunsDTO>, MonEvteToCheckLimitConfiguration, MonEvteToCheckLimitConfiguration> _setData;

        public MonEvteToSelectMachineViewModel(IAssetManagementVmServerService evteToService,
            IAssetManagementHvServerService hvServerService,
            IMessageManager messageManager)
        {
            _evteToService = evteToService;
            _hvServerService = hvServerService;
            _messageManager = messageManager;

            DisplayName = LocalizedStrings.MonEvteToSelectMachineViewModel_MonEvteToSelectMachineViewModel_EvteToHostUndMaschinenAuswählen;
            // All four lists are created here and never left null, so LoadMachines and LoadLuns
            // can Clear and AddRange on them without checks.
            Machines = new BindableCollection<AssetManagementVMMachineDTO>();
            SelectedMachines = new BindableCollection<AssetManagementVMMachineDTO>();
            Luns = new BindableCollection<AssetManagementVirtualLunsDTO>();
            SelectedLuns = new BindableCollection<AssetManagementVirtualLunsDTO>();
            // The two defaults differ only in the constructor flag; Accept passes whatever the
            // properties hold at that moment, so the view may edit or replace them.
            DefaultRamLimit = new MonEvteToCheckLimitConfiguration(true);
            DefaultDatastoreLimit = new MonEvteToCheckLimitConfiguration(false);
            InitCommands();
        }

        public ICommand CancelCommand { get; private set; }
        public ICommand AcceptCommand { get; private set; }

        public BindableCollection<AssetManagementVMHostDTO> Hosts
        {
            get => _hosts;
            set => Set(ref _hosts, value);
        }

        /// <summary>
        /// Every assignment starts a reload, including null or the host already selected, and that
        /// reload clears and refetches both machines and units.
        /// </summary>
        public AssetManagementVMHostDTO SelectedHost
        {
            get => _selectedHost;
            set
            {
                Set(ref _selectedHost, value);
                // The load task is discarded rather than awaited, so the setter returns before
                // machines and units are loaded.
                Load().Forget();
            }
        }

        public BindableCollection<AssetManagementVMMachineDTO> Machines
        {
            get => _machines;
            set => Set(ref _machines, value);
        }

        public BindableCollection<AssetManagementVMMachineDTO> SelectedMachines
        {
            get => _selectedMachines;
            set => Set(ref _selectedMachines, value);
        }

        public BindableCollection<AssetManagementVirtualLunsDTO> Luns
        {
            get => _luns;
            set => Set(ref _luns, value);
        }

        public BindableCollection<AssetManagementVirtualLunsDTO> SelectedLuns
        {
            get => _selectedLuns;
            set => Set(ref _selectedLuns, value);
        }
        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }
        public MonEvteToCheckLimitConfiguration DefaultRamLimit
        {
            get => _defaultRamLimit;
            set => Set(ref _defaultRamLimit, value);
        }
        public MonEvteToCheckLimitConfiguration DefaultDatastoreLimit
        {
            get => _defaultDatastoreLimit;
            set => Set(ref _defaultDatastoreLimit, value);
        }

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);

            // Accept is enabled only while a host is selected, as CanAccept checks.
            AcceptCommand = new DelegateCommand(Accept, CanAccept);
        }

        private void Cancel()
        {
            TryCloseAsync(true);
        }

        private void Accept()
        {
            // ToList builds new lists, so later additions or removals in the bound collections do
            // not change what the receiver got.
            _setData(SelectedHost, SelectedMachines.ToList(), SelectedLuns.ToList(), DefaultRamLimit, DefaultDatastoreLimit);
            TryCloseAsync(true);
        }

        private bool CanAccept()
        {
            return SelectedHost != null;
        }

        /// <summary>
        /// Only a successful, non-null result fills Hosts; on a service error the message is shown,
        /// on null data an information box says no hosts were inventoried, and in both cases Hosts
        /// stays unset.
        /// </summary>
        public async Task Initialize(int customerI3D, Action<AssetManagementVMHostDTO, List<AssetManagementVMMachineDTO>, List<AssetManagementVirtualLunsDTO>, MonEvteToCheckLimitConfiguration, MonEvteToCheckLimitConfiguration> setData)
        {
            _setData = setData;

            var hostsResult = await _evteToService.GetAllAssetManagementVmHostByCustomer(customerI3D);
            if (hostsResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(LocalizedStrings.MonEvteToSelectMachineViewModel_Initialize_BeimLadenDerEvteToHostsIstFolgenderFehlerAufgetreten01, Environment.NewLine, hostsResult.Message),
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }

            if (hostsResult.Data == null)
            {
                _messageManager.Show(LocalizedStrings.MonEvteToSelectMachineViewModel_Initialize_EsWurdenKeineEvteToHostsInventarisiert, LocalizedStrings.MonEvteToSelectMachineViewModel_Initialize_KeineHostsGefunden, MessageBoxButton.OK, MessageBoxImage.Information);

                return;
            }

            Hosts = new BindableCollection<AssetManagementVMHostDTO>(hostsResult.Data);
        }

        private async Task Load()
        {
            // IsLoading stays true across both awaits, so the view can mark the whole reload as
            // busy.
            IsLoading = true;

            // Machines must be loaded before units, because LoadLuns builds its query from the
            // machine ids currently in Machines.
            await LoadMachines();
            await LoadLuns();
            
            IsLoading = false;
        }

        private async Task LoadMachines()
        {
            // Clearing first means a null host, a service error or null data all leave both lists
            // empty instead of showing the previous host's machines.
            Machines.Clear();
            SelectedMachines.Clear();

            if (SelectedHost == null)
            {
                return;
            }

            var machinesResult = await _evteToService.GetAllAssetManagementVmMachineByVmHost(SelectedHost.I3D);

            if (machinesResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(LocalizedStrings.MonEvteToSelectMachineViewModel_LoadMachines_BeimLadenDerEvteToMaschinenIstFolgenderFehlerAufgetreten01, Environment.NewLine, machinesResult.Message),
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }

            if (machinesResult.Data == null)
            {
                return;
            }

            Machines.AddRange(machinesResult.Data);
            // Every loaded machine starts out selected, so accepting without changes takes the
            // whole host.
            SelectedMachines.AddRange(machinesResult.Data);
        }

        private async Task LoadLuns()
        {
            Luns.Clear();
            SelectedLuns.Clear();

            // With no machines there is nothing to query, and the unit lists stay empty.
            if (!Machines.Any())
            {
                return;
            }

            // The query is limited to the EvteTo type and to the I3D of every machine now in
            // Machines.
            var lunsResult = await _hvServerService.GetAssetManagementVirtualLunsDetailsByFilter(new AssetManagementVirtualLunsRequestDTO
                                            {
                                                Filter = new AssetManagementVirtualLunsFilter
                                                {
                                                    VirtualTypeI3D = VirtualMachineTypes.EvteTo,
                                                    VirtualMachineI3Ds = Machines.Select(x => x.I3D).ToList()
                                                }
                                            });
            if (lunsResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(LocalizedStrings.MonEvteToSelectMachineViewModel_LoadLuns_BeimLadenDerEvteToLUNsIstFolgenderFehlerAufgetreten01, Environment.NewLine, lunsResult.Message),
                    LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }

            // Rows repeating a SerialNumber are collapsed to the first one; e.g. rows with serials
            // A, A, B yield two units, A and B, and all kept units start out selected.
            var luns = lunsResult.Data.Result.DistinctBy(lun => lun.SerialNumber).ToList();
            Luns.AddRange(luns);
            SelectedLuns.AddRange(luns);
        }

    }
}
