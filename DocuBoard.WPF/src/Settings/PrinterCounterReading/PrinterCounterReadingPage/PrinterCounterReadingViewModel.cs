/*
 * Backs the printer counter settings page, which lists counter models and, for the selected model,
 * that model's configurations. Initialize loads both lists from IPrinterCounterService at the same
 * time. ModelConfigs holds every configuration, and FilteredConfigs works out the selected model's
 * subset each time it is read. The new-model and config dialogs receive the live collections, and
 * a CollectionChanged handler keeps the filtered view current when they change. Deletes go through
 * the service for persisted rows and stay local for rows whose I3D is 0; AcceptChanges saves the
 * whole model list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.PrinterCounter;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Settings.PrinterCounterReading.ConfigurationPage;
using DocuBoard.WPF.Views.Settings.PrinterCounterReading.NewModelPage;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.PrinterCounterReadingPage
{
    public class PrinterCounterReadingViewModel : SettingsPage
    {
        private readonly IWindowManager _windowManager;
        private readonly IAuthenticationHandler _authenticationHandler;
        private string _loadingText;
        private ObservableCollection<PrinterCounterModelConfiguration> _modelConfigs;
        private ObservableCollection<PrinterCounterModel> _models;
        private PrinterCounterModel _selectedModel;
        private PrinterCounterModelConfiguration _selectedModelConfig;
        public bool IsRequired { get; set; }

        public PrinterCounterReadingViewModel(IWindowManager windowManager,
            IAuthenticationHandler authenticationHandler) : base(true)
        {
            _windowManager = windowManager;
            _authenticationHandler = authenticationHandler;
            DisplayName = LocalizedStrings.PrinterCounterReadingViewModel_PrinterCounterReadingViewModel_Zählerstände;
            Image = new BitmapImage(ResourceLinks.PrinterCountColor);
            IsRequired = false;
            // The rights check is awaited synchronously inside the constructor. The page is
            // enabled only when that check returns success.
            IsEnabled = _authenticationHandler.HasRight(20800083, false).WaitAndUnwrapException().IsSuccess;

            InitCommands();
        }

        public ICommand OpenNewModelCommand { get; private set; }
        public ICommand DeleteModelCommand { get; private set; }
        public ICommand OpenNewConfigCommand { get; private set; }
        public ICommand OpenEditConfigCommand { get; private set; }
        public ICommand DeleteConfigCommand { get; private set; }


        public ObservableCollection<PrinterCounterModel> Models
        {
            get => _models;
            set
            {
                _models = value;
                NotifyOfPropertyChange(() => Models);
            }
        }

        public ObservableCollection<PrinterCounterModelConfiguration> ModelConfigs
        {
            get => _modelConfigs;
            set
            {
                // The handler is moved from the old collection to the new one. Without this, adds
                // and removes on a replaced collection would still refresh this page, and changes
                // on the new collection would not.
                if (_modelConfigs != null)
                    _modelConfigs.CollectionChanged -= ModelConfigsOnCollectionChanged;
                _modelConfigs = value;
                if (_modelConfigs != null)
                    _modelConfigs.CollectionChanged += ModelConfigsOnCollectionChanged;
                NotifyOfPropertyChange(() => ModelConfigs);
                // FilteredConfigs depends on ModelConfigs, so it is announced as well.
                NotifyOfPropertyChange(() => FilteredConfigs);
            }
        }

        public List<PrinterCounterModelConfiguration> FilteredConfigs
        {
            get
            {
                // A new list is built on every read. It is empty until a model is selected and the
                // configs have loaded. For example, if a model has I3D 5, only configs with
                // ModelI3D 5 are returned.
                if (SelectedModel != null && ModelConfigs != null)
                {
                    return ModelConfigs.Where(x => x.ModelI3D == SelectedModel.I3D)
                        .ToList();
                }

                return new List<PrinterCounterModelConfiguration>();
            }
        }

        public PrinterCounterModel SelectedModel
        {
            get => _selectedModel;
            set
            {
                _selectedModel = value;
                // The config selection is cleared before the notifications are raised, so a config
                // that belongs to the previous model cannot stay selected for edit or delete.
                SelectedModelConfig = null;
                NotifyOfPropertyChange(() => SelectedModel);
                NotifyOfPropertyChange(() => FilteredConfigs);
            }
        }

        public PrinterCounterModelConfiguration SelectedModelConfig
        {
            get => _selectedModelConfig;
            set
            {
                _selectedModelConfig = value;
                NotifyOfPropertyChange(() => SelectedModelConfig);
            }
        }

        public string LoadingText
        {
            get => _loadingText;
            set
            {
                // Skips the notification when the value has not changed.
                if (value == _loadingText)
                    return;
                _loadingText = value;
                NotifyOfPropertyChange(() => LoadingText);
            }
        }

        private void InitCommands()
        {
            // Deleting a model and adding a config require a selected model. Editing and deleting
            // a config require a selected config.
            OpenNewModelCommand = new DelegateCommand(OpenNewModel);
            DeleteModelCommand = new AsyncCommand(DeleteModel, HasModelSelected);
            OpenNewConfigCommand = new DelegateCommand(OpenNewConfig, HasModelSelected);
            OpenEditConfigCommand = new DelegateCommand(OpenEditConfig, HasConfigSelected);
            DeleteConfigCommand = new AsyncCommand(DeleteConfig, HasConfigSelected);
        }

        private void OpenNewModel()
        {
            // The dialog receives the same Models instance that this page binds to, not a copy.
            NewModelViewModel viewModel = new NewModelViewModel(Models);
            var config = WindowSettings.WithSize(600, 450, 400, 300);
            _windowManager.ShowDialogAsync(viewModel, null, config);
        }

        private async Task DeleteModel()
        {
            if (SelectedModel == null)
            {
                return;
            }

            // A model with I3D 0 has not been persisted. It is removed only from the local list,
            // and the service is not called.
            if (SelectedModel.I3D == 0)
            {
                Models.Remove(SelectedModel);
                SelectedModel = null;
                return;
            }

            // The selection is captured before the await because SelectedModel can change while
            // the service call is running. The captured model is the one removed afterwards.
            PrinterCounterModel model = SelectedModel;
            PrinterCounterModelFilter filter = new PrinterCounterModelFilter()
            {
                I3Ds = SelectedModel.I3D.ObjectToList()
            };

            Result<List<int>> result = await IoC.Get<IPrinterCounterService>().DeletePrinterCounterModels(filter);

            // On failure the model stays in the list and the selection is kept.
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.DeleteModel_BeimLöschenDesModellsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Settings, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            Models.Remove(model);
            // The selection is cleared only if the user has not picked another model while the
            // delete was in progress.
            if (SelectedModel == model)
                SelectedModel = null;
        }

        private void OpenNewConfig()
        {
            // OpenNewConfigCommand runs only when HasModelSelected is true, so SelectedModel is
            // not null here. The new config is tied to that model's I3D.
            ConfigPageViewModel viewModel = new ConfigPageViewModel(SelectedModel.I3D, ModelConfigs);
            var config = WindowSettings.WithSize(600, 260, 600, 260);
            _windowManager.ShowDialogAsync(viewModel, null, config);
        }

        private void OpenEditConfig()
        {
            // The dialog receives the selected config together with the shared collection, so
            // changes it makes to the collection raise ModelConfigsOnCollectionChanged.
            ConfigPageViewModel viewModel = new ConfigPageViewModel(ModelConfigs, SelectedModelConfig);
            var config = WindowSettings.WithSize(600, 260, 600, 260);
            _windowManager.ShowDialogAsync(viewModel, null, config);
        }

        private async Task DeleteConfig()
        {
            if (SelectedModelConfig == null)
            {
                return;
            }

            // Same pattern as DeleteModel: a config with I3D 0 is removed locally without calling
            // the service.
            if (SelectedModelConfig.I3D == 0)
            {
                ModelConfigs.Remove(SelectedModelConfig);
                SelectedModelConfig = null;
                return;
            }

            // The config is captured before the await so the correct row is removed even if the
            // selection changes during the call.
            PrinterCounterModelConfiguration config = SelectedModelConfig;
            PrinterCounterModelConfigurationFilter filter = new PrinterCounterModelConfigurationFilter()
            {
                I3Ds = SelectedModelConfig.I3D.ObjectToList()
            };

            Result<List<int>> result =
                await IoC.Get<IPrinterCounterService>().DeletePrinterCounterModelConfigurations(filter);

            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.PrinterCounterReadingViewModel_DeleteConfig_BeimLöschenDerKonfigurationDesModellsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Settings, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            ModelConfigs.Remove(config);
            // The selection is cleared only if it still points to the config that was deleted.
            if (SelectedModelConfig == config)
                SelectedModelConfig = null;
        }


        private bool HasModelSelected()
        {
            return SelectedModel != null;
        }

        private bool HasConfigSelected()
        {
            return SelectedModelConfig != null;
        }

        public override async Task Initialize()
        {
            // Activation runs first. The two loads then run at the same time, and each one assigns
            // its own property. base.Initialize runs only after both loads have finished.
            await OnActivateAsync(CancellationToken.None);
            await Task.WhenAll(LoadModels(), LoadModelConfigs());
            await base.Initialize();
        }


        private async Task LoadModels()
        {
            var result = await IoC.Get<IPrinterCounterService>()
                .GetPrinterCounterModels(new PrinterCounterModelFilter());
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.PrinterCounterReadingViewModel_LoadModels_BeimLadenDerModelleIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Settings, MessageBoxButton.OK, MessageBoxImage.Error);
                // On error an empty collection is assigned, so bindings and FilteredConfigs see an
                // empty list instead of null.
                Models = new();
            }
            else
            {
                Models = new(result.Data.Select(x => new PrinterCounterModel(x)));
            }
        }

        private async Task<Result> SaveModels()
        {
            // Every model is sent as a DTO, whether it changed or not. If Models was never
            // assigned, the null-conditional operator passes null to the service.
            Result result = await IoC.Get<IPrinterCounterService>()
                .SaveOrUpdatePrinterCounterModels(Models?.Select(x => x.ToDto()).ToList());

            return result;
        }

        private async Task LoadModelConfigs()
        {
            var result = await IoC.Get<IPrinterCounterService>()
                .GetPrinterCounterModelConfigurations(new PrinterCounterModelConfigurationFilter());
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.PrinterCounterReadingViewModel_LoadModelConfigs_BeimLadenDerKonfigurationenVonDemModellIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Settings, MessageBoxButton.OK, MessageBoxImage.Error);
                // An empty collection is still assigned on error, and the ModelConfigs setter
                // attaches the change handler to it.
                ModelConfigs = new();
            }
            else
            {
                ModelConfigs = new(result.Data.Select(x => new PrinterCounterModelConfiguration(x)));
            }
        }

        private void ModelConfigsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove or reset in ModelConfigs makes the bound filtered list refresh for
            // the current model.
            NotifyOfPropertyChange(() => FilteredConfigs);
        }

        public override async Task<Result> AcceptChanges()
        {
            // Only the models are saved here; ModelConfigs is not sent by this method. The service
            // result is returned unchanged.
            Result result = await SaveModels();
            return result;
        }

        protected override string[] GetTags()
        {
            // Returns the resource tags for model, config and counter for this page.
            return new[]
            {
                ResourceTagConstants.SETTINGRESOURCE_TAG_MODEL, ResourceTagConstants.SETTINGRESOURCE_TAG_CONFIG,
                ResourceTagConstants.SETTINGRESOURCE_TAG_COUNTER
            };
        }
    }
}
