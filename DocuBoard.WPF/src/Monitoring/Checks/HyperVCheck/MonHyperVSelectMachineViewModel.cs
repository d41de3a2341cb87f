/*
 * Drives a dialog for choosing one customer's Hyper-V host and its virtual machines. Initialize
 * stores the result callback and fills Hosts. Each host selection reloads Machines through two
 * chained service calls: from the host to its first setting, then from that setting to its
 * machines. Accept hands the host, a copy of the selected machines and DefaultLimit to the
 * callback, then closes the dialog. Initialize must run before Accept, because the callback is
 * only assigned there.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.HyperV;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using GarteRex.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HyperVCheck
{
    public sealed class MonHyperVSelectMachineViewModel : Screen
    {
        #region Private Fields

        private readonly IAssetManagementHvServerService _hvServerService;
        private readonly IMessageManager _messageManager;

        private MonHyperVCheckLimitConfiguration _defaultLimit;
        private BindableCollection<AssetManagementHVSystemServiceDTO> _hosts;
        private bool _isLoading;
        private BindableCollection<AssetManagementHVComputerSystemDTO> _machines;
        private AssetManagementHVSystemServiceDTO _selectedHost;
        private BindableCollection<AssetManagementHVComputerSystemDTO> _selectedMachines;
        /// <summary>
        /// Callback received in Initialize; it stays null until then.
        /// </summary>
        private Action<AssetManagementHVSystemServiceDTO, List<AssetManagementHVComputerSystemDTO>, MonHyperVCheckLimitConfiguration> _setData;

        #endregion Private Fields

        #region Public Constructors

        public MonHyperVSelectMachineViewModel(IAssetManagementHvServerService hvServerService, IMessageManager messageManager)
        {
            _hvServerService = hvServerService;
            _messageManager = messageManager;

            DisplayName = LocalizedStrings.MonHyperVSelectMachineViewModel_MonHyperVSelectMachineViewModel_HyperVHostUndMaschinenAuswählen;

            // Both machine lists are created once here, so LoadMachines can clear and refill them
            // in place; Hosts stays null until Initialize succeeds.
            Machines = new BindableCollection<AssetManagementHVComputerSystemDTO>();
            SelectedMachines = new BindableCollection<AssetManagementHVComputerSystemDTO>();

            // Starting value for DefaultLimit, which Accept passes to the callback.
            DefaultLimit = new MonHyperVCheckLimitConfiguration(0.9m, 0.75m);

            InitCommands();
        }

        #endregion Public Constructors

        #region Public Properties

        public ICommand CancelCommand { get; private set; }
        public ICommand AcceptCommand { get; private set; }

        public BindableCollection<AssetManagementHVSystemServiceDTO> Hosts
        {
            get => _hosts;
            set => Set(ref _hosts, value);
        }

        public AssetManagementHVSystemServiceDTO SelectedHost
        {
            get => _selectedHost;
            set
            {
                Set(ref _selectedHost, value);

                // Fire-and-forget: every host change starts a new load, and an earlier load still
                // running drops its result once another host has been selected.
                LoadMachines().Forget();
            }
        }

        public BindableCollection<AssetManagementHVComputerSystemDTO> Machines
        {
            get => _machines;
            set => Set(ref _machines, value);
        }

        public BindableCollection<AssetManagementHVComputerSystemDTO> SelectedMachines
        {
            get => _selectedMachines;
            set => Set(ref _selectedMachines, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public MonHyperVCheckLimitConfiguration DefaultLimit
        {
            get => _defaultLimit;
            set => Set(ref _defaultLimit, value);
        }
        #endregion Public Properties

        #region Methods

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            // Accept is enabled only while a host is selected, as decided by CanAccept.
            AcceptCommand = new DelegateCommand(Accept, CanAccept);
        }

        private void Cancel()
        {
            // Closes the dialog without invoking the callback.
            TryCloseAsync(true);
        }

        private void Accept()
        {
            // ToList takes a snapshot, so a later LoadMachines that clears SelectedMachines does
            // not empty the list the callback received.
            _setData(SelectedHost, SelectedMachines.ToList(), DefaultLimit);

            TryCloseAsync(true);
        }

        private bool CanAccept()
        {
            return SelectedHost != null;
        }

        /// <summary>
        /// If the host query fails, the error is shown and Hosts keeps its earlier value, which is
        /// null on the first call.
        /// </summary>
        public async Task Initialize(int customerI3D, Action<AssetManagementHVSystemServiceDTO, List<AssetManagementHVComputerSystemDTO>, MonHyperVCheckLimitConfiguration> setData)
        {
            _setData = setData;

            var result = await _hvServerService.GetAllAssetManagementHvSystemServiceByCustomer(customerI3D);
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.MonHyperVSelectMachineViewModel_Initialize_BeimLadenDerHyperVHostsIstFolgenderFehlerAufgetrteten0102, Environment.NewLine, result.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            Hosts = new BindableCollection<AssetManagementHVSystemServiceDTO>(result.Data);
        }

        private async Task LoadMachines()
        {
            // Clearing happens before the first await, so the previous host's machines disappear
            // immediately.
            Machines.Clear();
            SelectedMachines.Clear();

            // The host is captured so the checks after each await can tell whether another host
            // was picked in the meantime. For example, if host A is selected and then B before A's
            // reply arrives, A's load returns early and B's load owns the lists.
            var host = SelectedHost;
            IsLoading = true;

            var result = await _hvServerService.GetAllAssetManagementHvSystemServiceSettingByHvSystemServiceAsync(host.I3D);
            if (host != SelectedHost)
                return;

            // Reached only by the load for the host that is still selected.
            IsLoading = false;

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.MonHyperVSelectMachineViewModel_LoadMachines_BeimLadenDerEinstellungenDesHyperVHostsIstFolgenderFehlerAufgetrteten0102, Environment.NewLine, result.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // EmptyIfNull treats a null settings list like an empty one, and both are reported as
            // an error.
            if (!result.Data.EmptyIfNull().Any())
            {
                _messageManager.ShowError(LocalizedStrings.MonHyperVSelectMachineViewModel_LoadMachines_EsKonntenKeineEinstellungenZumHyperVHostGeladenWerden, LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Only the host's first setting is used to look up its machines.
            var result2 = await _hvServerService.GetAllAssetManagementHvComputerSystemByHvSystemServiceSetting(result.Data.First().I3D);
            if (host != SelectedHost)
                return;
            if (result2.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.MonHyperVSelectMachineViewModel_LoadMachines_BeimLadenDerHyperVVMsIstFolgenderFehlerAufgetrteten0102, Environment.NewLine, result2.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Every loaded machine is also preselected, so accepting without any changes passes
            // all of them to the callback.
            Machines.AddRange(result2.Data);
            SelectedMachines.AddRange(result2.Data);
        }

        #endregion Methods
    }
}
