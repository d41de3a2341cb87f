/*
 * Loads the list of known antivirus names from the asset management server, then keeps the local
 * collection in step with the add and remove commands. Each command calls the server first and
 * changes AvSensors only after a successful response, so the list shows what the server accepted.
 * IsLoading is set around the load and remove calls for the view. Errors during removing and
 * adding are shown through the message manager, while a failed load shows nothing.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Extensions;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using AsyncCommand = DevExpress.Mvvm.AsyncCommand;

namespace DocuBoard.WPF.Views.Settings.Monitoring.AvSensorList
{
    /// <summary>
    /// Lists the antivirus product names the monitoring recognises and lets staff add or remove
    /// them. AvSensors stays null until Initialize has loaded successfully once or an entry is
    /// added.
    /// </summary>
    public class AntivirusSensorSettingsViewModel : Caliburn.Micro.PropertyChangedBase
    {
        private readonly IAssetManagementServerService _serverService;
        private readonly IMessageManager _messageManager;
        private readonly Caliburn.Micro.IWindowManager _windowManager;
        private ObservableCollection<AssetManagementAntivirusInformationDTO> _avSensors;
        private bool _isLoading;

        public AntivirusSensorSettingsViewModel(
            IAssetManagementServerService serverService,
            IMessageManager messageManager,
            Caliburn.Micro.IWindowManager windowManager)
        {
            _serverService = serverService;
            _messageManager = messageManager;
            _windowManager = windowManager;

            // The remove command expects the entry's I3D as its int command parameter; the add
            // command takes none.
            RemoveAntivirusCommand = new DevExpress.Mvvm.AsyncCommand<int>(RemoveAntivirus);
            AddAntivirusCommand = new AsyncCommand(AddAntivirus);
        }


        public async Task Initialize()
        {
            IsLoading = true;

            var response = await _serverService.GetAssetManagementAntivirusInformationByFilter(new AssetManagementAntivirusInformationFilter());
            // On error the method returns without a message and leaves AvSensors as it was, which
            // is null on a first load.
            if (response.IsError)
            {
                IsLoading = false;
                return;
            }

            // The result is copied into a new collection that replaces any earlier one, so calling
            // Initialize again reloads the whole list.
            AvSensors = new ObservableCollection<AssetManagementAntivirusInformationDTO>(response.Data.Result.ToList());
            IsLoading = false;
        }

        private async Task RemoveAntivirus(int i3D)
        {
            MessageBoxResult result = _messageManager.Show(LocalizedStrings.RemoveService_WirklichEntfernen,
                LocalizedStrings.RemoveService_Entfernen, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Only an explicit No stops here; any other result goes on to the delete.
            if (result == MessageBoxResult.No)
                return;

            IsLoading = true;


            // The id of 0 is checked after the question, so the user is still asked but nothing is
            // sent to the server.
            if (i3D == 0)
            {
                IsLoading = false;
                return;
            }

            var response = await _serverService.DeleteAssetManagementAntivirusInformationByFilter(new AssetManagementAntivirusInformationFilter()
            {
                I3D = i3D
            });
            if (response.IsError)
            {
                IsLoading = false;
                _messageManager.ShowError(LocalizedStrings.RemoveAntivirus_FehlerBeimEntfernenDesAntivirusSensors, beltetra.iid.Dw(), MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            // Removes every local entry with that id, so the list updates without a reload from
            // the server.
            AvSensors.RemoveWhere(x => x.I3D == i3D);
            IsLoading = false;
        }

        private async Task AddAntivirus()
        {
            AddAvSensorNameViewModel viewModel = Caliburn.Micro.IoC.Get<AddAvSensorNameViewModel>();
            viewModel.IsAntiVirView(true);
            // Shows the name dialog modally at a fixed size. A null or false result means it was
            // cancelled, and nothing is saved.
            bool? result = await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, 450, 80);
            if (result == null || result == false)
                return;
            string name = viewModel.SensorName;
            // CreatedDate takes the local time of this machine.
            var response = await _serverService.SaveAssetManagementAntivirusInformation(new AssetManagementAntivirusInformationDTO()
            {
                AntiVirusName = name,
                CreatedDate = DateTime.Now
            });
            if (response.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.AddAntivirus_FehlerBeimSpeichernDesAntivirusSensors, beltetra.iid.Dw(), MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                return;
            }

            // Usually AvSensors was created by Initialize. If that load failed, this method creates
            // the collection.
            AvSensors ??= new ObservableCollection<AssetManagementAntivirusInformationDTO>();
            // Adds response.Data, the object the server returned, rather than the DTO that was
            // sent.
            AvSensors.Add(response.Data);
        }



        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public ObservableCollection<AssetManagementAntivirusInformationDTO> AvSensors
        {
            get => _avSensors;
            set => Set(ref _avSensors, value);
        }


        public ICommand RemoveAntivirusCommand { get; set; }

        public ICommand AddAntivirusCommand { get; set; }
    }
}
