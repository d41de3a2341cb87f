/*
 * Manages the list of Windows services excluded from monitoring. Initialize loads the distinct
 * services known to the server and the saved exclusions, turns each exclusion into a display row
 * whose caption is looked up by service name, and keeps the services not yet excluded as
 * candidates. AddService opens the picking dialog with those candidates, saves the chosen names
 * and appends rows locally. RemoveService asks for confirmation, deletes by id and drops the row.
 * IsLoading brackets the server calls in Initialize and RemoveService, and AddService still runs
 * on empty collections if Initialize never succeeded.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.Monitoring.WinServiceSettings
{
    public class ExcludedWinServiceViewModel : PropertyChangedBase
    {
        private readonly IAssetManagementServerService _serverService;
        private readonly IExcludedWindowsServices _excludedWindowsServices;
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Rows shown in the view: replaced as a whole by Initialize, appended by AddService and
        /// pruned by RemoveService.
        /// </summary>
        private ObservableCollection<ExcludedWinServiceModel> _excludedServices;
        private bool _isLoading;
        /// <summary>
        /// Candidates not yet excluded; the same instance is handed to the dialog, so entries typed
        /// in there end up in this list too.
        /// </summary>
        private BindableCollection<AssetManagementServiceNameDTO> _filteredServices;

        public ExcludedWinServiceViewModel(IAssetManagementServerService serverService, IExcludedWindowsServices excludedWindowsServices, IMessageManager messageManager,
                                           IWindowManager windowManager)
        {
            _serverService = serverService;
            _excludedWindowsServices = excludedWindowsServices;
            _messageManager = messageManager;
            _windowManager = windowManager;
            // The int parameter is the I3D of the row to remove.
            RemoveServiceCommand = new AsyncCommand<int>(RemoveService);
            AddServiceCommand = new AsyncCommand(AddService);
        }

        private async Task AddService()
        {
            // Filled only by the dialog's callback when the user saves, so it stays empty when the
            // dialog is cancelled.
            var toSaveDto = new List<AssetManagementExcludedWindowsServiceDTO>();

            // Initialize fills both only after a successful load; without it they start empty.
            _filteredServices ??= new BindableCollection<AssetManagementServiceNameDTO>();
            ExcludedServices ??= new ObservableCollection<ExcludedWinServiceModel>();

            var vm = IoC.Get<MonitoringExcludedServiceCheckAddNameViewModel>();
            vm.Initialize(names =>
            {
                toSaveDto.AddRange(names.Select(x => new AssetManagementExcludedWindowsServiceDTO
                {
                    ServiceName = x
                }).ToList());
            }, _filteredServices);
            // The callback has run by the time this await returns, so toSaveDto is complete
            // afterwards.
            await _windowManager.ShowDialogAsync(vm, null, ResizeMode.CanResize, 900, 550);

            if (toSaveDto.Count < 1)
            {
                // Aktion wurde abgebrochen
                return;
            }

            var response = await _excludedWindowsServices.SaveExcludedWindowsServices(toSaveDto);

            if (response.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.AddService_FehlerBeimSpeichernDerAusgeschlossenenServices);
                return;
            }

            // New rows carry I3D 0 because no id is taken from the save response. The caption
            // comes from the candidate list, which also holds entries typed into the dialog, and
            // falls back to the localized placeholder when no name matches.
            ExcludedServices.AddRange(toSaveDto.Select(x => new ExcludedWinServiceModel
            {
                I3D = 0,
                ServiceName = x.ServiceName,
                ServiceDisplayName = _filteredServices.FirstOrDefault(y => y.ServiceName == x.ServiceName)?.Caption ?? LocalizedStrings.AddService_AnzeigenameNichtGefunden
            }));
        }

        private async Task RemoveService(int i3d)
        {
            // An id of 0 marks a row added in this session without a server id, so it can only be
            // deleted after a reload brings in its real id.
            if (i3d == 0)
            {
                _messageManager.ShowError(LocalizedStrings.RemoveService_BitteNeuLadenZumLöschen, LocalizedStrings.RemoveService_NeuLadenErforderlich);
                return;
            }

            var result = _messageManager.Show(LocalizedStrings.RemoveService_WirklichEntfernen, LocalizedStrings.RemoveService_Entfernen, MessageBoxButton.YesNo, MessageBoxImage.Question);

            // Answering No leaves both the server and the list untouched.
            if (result == MessageBoxResult.No)
            {
                return;
            }

            IsLoading = true;

            var removeResult = await _excludedWindowsServices.DeleteExcludedWindowsService(i3d);

            // On failure the row stays in the list, and the loading flag is cleared before the
            // early return.
            if (removeResult.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.ClientAdministrationViewModel_Delete_LöschenFehlgeschlagen);
                IsLoading = false;
                return;
            }

            // Removes every row with this id; only runs after the server reports success.
            ExcludedServices.RemoveWhere(x => x.I3D == i3d);
            IsLoading = false;
        }

        public async Task Initialize()
        {
            IsLoading = true;

            // If either request fails, Initialize returns early, leaves both collections as they
            // were (null on a first call) and only resets IsLoading.
            var assetManagementServices = await _serverService.GetAssetManagementServiceListDistinct();

            if (assetManagementServices.IsError)
            {
                IsLoading = false;
                return;
            }

            // DistinctBy keeps the first entry per service name; for example, two servers both
            // reporting the same service name yield one candidate.
            var filteredServices = assetManagementServices.Data
                                                          .DistinctBy(x => x.ServiceName)
                                                          .ToList();

            var excludedServices = await _excludedWindowsServices.GetExcludedWindowsServices();

            if (excludedServices.IsError)
            {
                IsLoading = false;
                return;
            }

            // Captions are looked up here, before the next step strips excluded names from
            // filteredServices, so excluded services can still find their caption.
            ExcludedServices = new ObservableCollection<ExcludedWinServiceModel>(excludedServices.Data.Select(x => new ExcludedWinServiceModel
            {
                I3D = x.I3D,
                ServiceName = x.ServiceName,
                ServiceDisplayName = filteredServices.FirstOrDefault(y => y.ServiceName == x.ServiceName)?.Caption ?? LocalizedStrings.AddService_AnzeigenameNichtGefunden
            }).ToList());
            
            // Drops every service that is already excluded, so the dialog offers only names that
            // can still be added.
            filteredServices.RemoveWhere(x => excludedServices.Data.Any(y => y.ServiceName == x.ServiceName));
            
            // A new instance on each load, so a dialog opened earlier keeps the old list.
            _filteredServices = new BindableCollection<AssetManagementServiceNameDTO>(filteredServices);

            IsLoading = false;
        }

        public ObservableCollection<ExcludedWinServiceModel> ExcludedServices
        {
            get => _excludedServices;
            set => Set(ref _excludedServices, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public ICommand RemoveServiceCommand { get; set; }
        public ICommand AddServiceCommand { get; set; }
    }
}
