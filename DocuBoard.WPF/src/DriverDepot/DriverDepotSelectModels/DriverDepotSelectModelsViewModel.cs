using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectModels
{
    /// <summary>
    /// Screen for choosing device models: loads all models once, hides excluded I3Ds, lets the user
    /// tick entries or create a new one; the ticked models are SelectedModels.
    /// </summary>
    public class DriverDepotSelectModelsViewModel : Screen
    {
        private readonly IDriverDepotService _driverDepotService;
        private readonly IMessageManager _messageManager;
        private readonly List<int> _modelI3DsToExclude;
        private List<AssetManagementDriverDepotModelDTO> _allModels;
        private List<Pair<AssetManagementDriverDepotModelDTO, bool>> _filteredModels;
        private bool _isLoadingModels;
        private AssetManagementDriverDepotModelDTO _newModel;

        public DriverDepotSelectModelsViewModel(List<int> modelI3DsToExclude = null)
        {
            _modelI3DsToExclude = modelI3DsToExclude;
            DisplayName = LocalizedStrings.DriverDepotSelectModelsViewModel_DriverDepotSelectModelsViewModel_ModelAuswahl;
            _driverDepotService = IoC.Get<IDriverDepotService>();
            _messageManager = IoC.Get<IMessageManager>();

            AddNewModelCommand = new DelegateCommand(() => NewModel = new AssetManagementDriverDepotModelDTO());
            SaveNewModelCommand = new AsyncCommand(SaveNewModel, () => !string.IsNullOrWhiteSpace(NewModel?.Model));

            LoadAllModels().Forget();
        }

        public ICommand AddNewModelCommand { get; }

        public ICommand SaveNewModelCommand { get; }

        public AssetManagementDriverDepotModelDTO NewModel
        {
            get => _newModel;
            set
            {
                _newModel = value;
                NotifyOfPropertyChange(() => NewModel);
            }
        }

        public bool IsLoadingModels
        {
            get => _isLoadingModels;
            set
            {
                _isLoadingModels = value;
                NotifyOfPropertyChange(() => IsLoadingModels);
            }
        }

        public List<Pair<AssetManagementDriverDepotModelDTO, bool>> FilteredModels
        {
            get => _filteredModels;
            private set
            {
                _filteredModels = value;
                NotifyOfPropertyChange(() => FilteredModels);
            }
        }

        /// <summary>
        /// The ticked models.
        /// </summary>
        public List<AssetManagementDriverDepotModelDTO> SelectedModels =>
            FilteredModels?.Where(x => x.Second).Select(x => x.First).ToList() ?? new List<AssetManagementDriverDepotModelDTO>();

        private async Task SaveNewModel()
        {
            Result<AssetManagementDriverDepotModelDTO> saved = await _driverDepotService.SaveDriverDepotModel(NewModel);
            if (saved.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotSelectModelsViewModel_SaveNewModel_EsIstFolgenderFehlerBeimAnlegenDesModellsAufgetreten01, Environment.NewLine, saved.Message), LocalizedStrings.General_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (saved.Data == null || _allModels == null || _allModels.Any(x => x.I3D == saved.Data.I3D))
            {
                return;
            }

            _allModels.Add(saved.Data);
            FilterModels();
            // The new model is ticked straight away.
            Pair<AssetManagementDriverDepotModelDTO, bool> newModel = FilteredModels.FirstOrDefault(x => x.First.I3D == saved.Data.I3D);
            if (newModel != null)
            {
                newModel.Second = true;
            }
        }

        /// <summary>
        /// Rebuilds the rows from all models without the excluded ones; ticked rows stay ticked.
        /// </summary>
        private void FilterModels()
        {
            List<AssetManagementDriverDepotModelDTO> previousSelected = SelectedModels;
            FilteredModels = _allModels?.Where(x => _modelI3DsToExclude?.Contains(x.I3D) != true)
                .Select(x => new Pair<AssetManagementDriverDepotModelDTO, bool>(x, previousSelected.Contains(x))).ToList();
        }

        private async Task LoadAllModels()
        {
            IsLoadingModels = true;
            Result<List<AssetManagementDriverDepotModelDTO>> models = await _driverDepotService.GetDriverDepotModelByFilter(new DriverDepotModelFilter());
            IsLoadingModels = false;
            if (models.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadAllModels_EsIstFolgenderFehlerBeimLadenDerModelleAufgetreten01, Environment.NewLine, models.Message), LocalizedStrings.General_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            _allModels = models.Data;
            FilterModels();
        }
    }
}
