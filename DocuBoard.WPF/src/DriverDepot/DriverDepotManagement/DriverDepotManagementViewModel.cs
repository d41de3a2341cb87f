using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotDownload;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement.TreeItem.Typ;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.DriverDepotPackage;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using Screen = Caliburn.Micro.Screen;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement
{
    /// <summary>
    /// ViewModel for the driver depot management window.
    /// </summary>
    public sealed class DriverDepotManagementViewModel : Screen
    {
        #region Private

        /// <summary>
        /// The driver depot service for retrieving data.
        /// </summary>
        private readonly IDriverDepotService _driverDepotService;

        /// <summary>
        /// The window manager for showing the window.
        /// </summary>
        private readonly IWindowManager _windowManager;

        /// <summary>
        /// The message manager for displaying error messages.
        /// </summary>
        private readonly IMessageManager _messageManager;

        /// <summary>
        /// Dictionary of driver categories indexed by their ID.
        /// </summary>
        private Dictionary<int, AssetManagementDriverDepotDriverCategoryDTO> _driverCategories;

        /// <summary>
        /// Flag indicating whether driver categories are currently being loaded.
        /// </summary>
        private bool _isLoadingCategories;

        /// <summary>
        /// The list of all driver versions for devices.
        /// </summary>
        private List<AssetManagementDriverDepotDriverVersionDTO> _allDeviceVersions;

        /// <summary>
        /// List of all drivers in the driver depot.
        /// </summary>
        private List<AssetManagementDriverDepotDriverDTO> _allDrivers;

        /// <summary>
        /// List of all driver versions with additional view model data.
        /// </summary>
        private List<DriverDepotDriverVersionViewModel> _allVersions;

        /// <summary>
        /// Flag indicating whether driver versions are currently being loaded.
        /// </summary>
        private bool _isLoadingAllDriverVersions;

        /// <summary>
        /// Flag indicating whether drivers are currently being loaded.
        /// </summary>
        private bool _isLoadingDrivers;

        /// <summary>
        /// Flag indicating whether general data is currently being loaded.
        /// </summary>
        private bool _isLoadingGeneral;

        /// <summary>
        /// The list of model to version assignments.
        /// </summary>
        private List<AssetManagementDriverDepotModelToVersionDTO> _modelToVersionAssignments;

        /// <summary>
        /// The list of all models in the driver depot.
        /// </summary>
        private List<AssetManagementDriverDepotModelDTO> _allModels;

        /// <summary>
        /// The data filter to use.
        /// </summary>
        private DriverDepotManagementDataFilter _dataFilter;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor to initialize the DriverDepotManagementViewModel.
        /// </summary>
        public DriverDepotManagementViewModel()
            : base()
        {
            _driverDepotService = IoC.Get<IDriverDepotService>();
            _windowManager = IoC.Get<IWindowManager>();
            _messageManager = IoC.Get<IMessageManager>();

            DisplayName = LocalizedStrings.DriverDepotManagementViewModel_DriverDepotManagementViewModel_DriverDepotManagement;
            SelectedTreeItems = new List<object>();
            RootTreeItems = new BindableCollection<TypTreeItemViewModel>();

            InitializeCommands();

            // A constructor cannot await, so loading starts without waiting. The tree stays empty
            // until LoadData has finished, and IsLoadingGeneral signals that time.
            LoadData().Forget();
        }

        #region Command Initialization

        /// <summary>
        /// Command to open the window for uploading drivers.
        /// </summary>
        public ICommand UploadDriverCommand { get; private set; }

        /// <summary>
        /// Command to save a driver version package in a target folder selected by the user.
        /// 
        /// Is executed if all selected model are drivers.
        /// </summary>
        public ICommand SaveDriverToCommand { get; private set; }

        /// <summary>
        /// Command to delete selected driver versions.
        /// 
        /// Is executed if all selected model are drivers.
        /// </summary>
        public ICommand DeleteSelectedVersionsCommand { get; private set; }

        /// <summary>
        /// Command to edit given driver version.
        /// 
        /// Is executed if only one driver is selected.
        /// </summary>
        public ICommand EditVersionCommand { get; private set; }

        /// <summary>
        /// Initializes the commands for the ViewModel.
        /// </summary>
        private void InitializeCommands()
        {
            UploadDriverCommand = new DelegateCommand(UploadDriver);
            SaveDriverToCommand = new AsyncCommand(SaveDriverTo, CanSaveDriverTo);
            DeleteSelectedVersionsCommand = new AsyncCommand(DeleteSelectedVersions, CanDeleteSelectedVersions);
            EditVersionCommand = new AsyncCommand(EditVersion, CanEditVersionCommand);
        }

        #endregion

        #endregion

        #region Bound Properties

        /// <summary>
        /// Gets or sets the root tree items for the driver management tree view.
        /// </summary>
        public BindableCollection<TypTreeItemViewModel> RootTreeItems { get; set; }

        /// <summary>
        /// Gets or sets the currently selected tree items.
        /// </summary>
        public List<object> SelectedTreeItems { get; set; }

        /// <summary>
        /// List of all drivers.
        /// </summary>
        public List<AssetManagementDriverDepotDriverDTO> AllDrivers
        {
            get => _allDrivers;
            set => Set(ref _allDrivers, value);
        }

        /// <summary>
        /// The list of all driver versions.
        /// </summary>
        public List<AssetManagementDriverDepotDriverVersionDTO> AllDeviceVersions
        {
            get => _allDeviceVersions;
            set => Set(ref _allDeviceVersions, value);
        }

        /// <summary>
        /// List of all driver versions.
        /// </summary>
        public List<DriverDepotDriverVersionViewModel> AllVersions
        {
            get => _allVersions;
            set => Set(ref _allVersions, value);
        }

        /// <summary>
        /// Dictionary of driver categories, indexed by their ID, used for combobox.
        /// </summary>
        public Dictionary<int, AssetManagementDriverDepotDriverCategoryDTO> DriverCategories
        {
            get => _driverCategories;
            set => Set(ref _driverCategories, value);
        }

        /// <summary>
        /// Flag indicating whether the driver categories are currently being loaded.
        /// </summary>
        public bool IsLoadingCategories
        {
            get => _isLoadingCategories;
            set => Set(ref _isLoadingCategories, value);
        }

        /// <summary>
        /// The data filter to use.
        /// </summary>
        public DriverDepotManagementDataFilter DataFilter
        {
            get => _dataFilter;
            set
            {
                // The tree is rebuilt only when the filter value really changes. Setting the same
                // value again costs nothing.
                if (Set(ref _dataFilter, value))
                {
                    CreateTree();
                }
            }
        }

        /// <summary>
        /// Flag indicating whether the all driver versions are currently being loaded.
        /// </summary>
        public bool IsLoadingAllDriverVersions
        {
            get => _isLoadingAllDriverVersions;
            set
            {
                Set(ref _isLoadingAllDriverVersions, value);
                // IsLoading is computed from three flags, so a change to any one of them must also
                // raise a change for IsLoading.
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        /// <summary>
        /// Flag indicating whether the drivers are currently being loaded.
        /// </summary>
        public bool IsLoadingDrivers
        {
            get => _isLoadingDrivers;
            set
            {
                Set(ref _isLoadingDrivers, value);
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        /// <summary>
        /// Flag indicating whether data are currently being loaded.
        /// </summary>
        public bool IsLoading => IsLoadingGeneral || IsLoadingAllDriverVersions || IsLoadingDrivers;

        /// <summary>
        /// Flag indicating whether general data is currently being loaded.
        /// </summary>
        public bool IsLoadingGeneral
        {
            get => _isLoadingGeneral;
            set
            {
                Set(ref _isLoadingGeneral, value);
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        /// <summary>
        /// The list of type to model assignments.
        /// </summary>
        public List<AssetManagementDriverDepotTypToModelDTO> TypToModelAssignments { get; set; }

        /// <summary>
        /// The list of type to version assignments.
        /// </summary>
        public List<AssetManagementDriverDepotTypToVersionDTO> TypToVersionAssignments { get; set; }

        /// <summary>
        /// The list of driver types.
        /// </summary>
        public List<AssetManagementDriverDepotTypDTO> TypList { get; set; }

        #endregion

        #region Command Methods

        /// <summary>
        /// Uploads a driver version and initializes the upload view model.
        /// </summary>
        private async void UploadDriver()
        {
            // Create new window at top level and display window
            DriverDepotUploadViewModel vm = IoC.Get<DriverDepotUploadViewModel>();

            // Only the first selected item gives the context. GetParent yields null when the item
            // has no ancestor of that kind, for example a driver placed directly under a type, so
            // the upload window then starts without that model or category.
            if (SelectedTreeItems.FirstOrDefault() is TreeItemViewModel treeItemViewModel)
            {
                string currentTypDisplayText = treeItemViewModel.GetParent<TypTreeItemViewModel>()?.DisplayText;
                AssetManagementDriverDepotModelDTO currentModel = treeItemViewModel.GetParent<ModelTreeItemViewModel>()?.Model;
                AssetManagementDriverDepotDriverCategoryDTO currentCategory = treeItemViewModel.GetParent<CategoryTreeItemViewModel>()?.Category;

                vm.Initialize(currentTypDisplayText, currentModel, currentCategory).Forget();
            }
            else
            {
                vm.Initialize().Forget();
            }

            WindowSettings windowSettings = WindowSettings.WithSize(950, 600, minimumScreenWidth: 700, minimumScreenHeight: 600);
            await _windowManager.ShowDialogAsync(vm, settings: windowSettings);

            // After the upload is completed, the data is loaded again
            LoadData().Forget();
        }

        /// <summary>
        /// Check if the delete versions command can be interacted with.
        /// </summary>
        private bool CanDeleteSelectedVersions()
        {
            if (SelectedTreeItems == null)
                return false;

            if (SelectedTreeItems.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Handler of the delete versions command; deleting is not available, so nothing is done.
        /// </summary>
        private Task DeleteSelectedVersions()
        {
            // The command can be enabled, but running it changes nothing.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Check if the edit version command can be interacted with.
        /// </summary>
        private bool CanEditVersionCommand()
        {
            if (SelectedTreeItems == null)
                return false;

            // Editing works on exactly one item. Selecting several items disables the command even
            // if all of them are drivers.
            if (SelectedTreeItems.Count != 1)
                return false;

            if (SelectedTreeItems.First() is not DriverTreeItemViewModel)
                return false;

            return true;
        }

        /// <summary>
        /// Edits the selected driver version.
        /// </summary>
        private async Task EditVersion()
        {
            // If the command cannot be interacted with return.
            if (!CanEditVersionCommand())
                return;

            // Create new window at top level and display window.
            DriverDepotUploadViewModel vm = IoC.Get<DriverDepotUploadViewModel>();
            // Set the current data values
            if (SelectedTreeItems.FirstOrDefault() is TreeItemViewModel treeItemViewModel)
            {
                string currentTypDisplayText = treeItemViewModel.GetParent<TypTreeItemViewModel>()?.DisplayText;
                AssetManagementDriverDepotModelDTO currentModel = treeItemViewModel.GetParent<ModelTreeItemViewModel>()?.Model;
                AssetManagementDriverDepotDriverCategoryDTO currentCategory = treeItemViewModel.GetParent<CategoryTreeItemViewModel>()?.Category;

                vm.InitializeWithoutLoadData(currentTypDisplayText, currentModel, currentCategory);
            }

            // Fill the other data
            vm.Initialize(((DriverTreeItemViewModel)SelectedTreeItems.First()).Version.I3D).Forget();

            WindowSettings windowSettings = WindowSettings.WithSize(950, 600, minimumScreenWidth: 700, minimumScreenHeight: 600);
            await _windowManager.ShowDialogAsync(vm, settings: windowSettings);

            // After the upload is completed, the data is loaded again
            LoadData().Forget();
        }

        private async Task SaveDriverTo()
        {
            if (!CanSaveDriverTo())
                return;

            FolderBrowserDialog dialog = new();
            DialogResult dialogResult = dialog.ShowDialog();

            if (dialogResult != DialogResult.OK)
                return;

            // Distinct makes sure that a version selected under several models is saved only once.
            // For example, the same version chosen under two models gives one package.
            foreach (DriverDepotDriverVersionViewModel driverDepotPackageViewModel in SelectedTreeItems.OfType<DriverTreeItemViewModel>().Select(x => x.Version).Distinct())
            {
                DriverDepotPackageViewModel packageViewModel = new(_messageManager, driverDepotPackageViewModel.FileGuid.Value, driverDepotPackageViewModel.FileSize, driverDepotPackageViewModel.FileUpdateDate);
                // The path segments are category name, driver name and version name. Category and
                // driver are null for versions that were not linked to a driver during loading.
                await packageViewModel.SavePackageTo(new object[] { driverDepotPackageViewModel.Driver?.Category?.Name, driverDepotPackageViewModel.Driver?.Name, driverDepotPackageViewModel.Name }, dialog.SelectedPath);
                // Each package is disposed before the next one starts, because the saves run one
                // after the other.
                packageViewModel.Dispose();
            }
        }

        private bool CanSaveDriverTo()
        {
            // All is true for an empty list, so the command is also disabled when nothing is
            // selected. It is enabled as soon as at least one selected item is a driver.
            if (SelectedTreeItems == null || SelectedTreeItems.All(x => x is not DriverTreeItemViewModel))
                return false;

            return true;
        }

        #endregion

        #region Data Loading

        /// <summary>
        /// Loads all necessary data for the driver depot management window.
        /// </summary>
        private async Task LoadData()
        {
            IsLoadingGeneral = true;

            Task[] loadingTasks =
            {
                LoadDrivers(),
                LoadAllDriverVersions(),
                LoadModelToVersionAssignments(),
                LoadAllModels(),
                LoadDriverCategories(),
                LoadTypToVersionAssignments(),
                LoadTypToModelAssignments(),
                LoadTypList(),
            };

            // All eight lists must be present before versions are linked to drivers and models and
            // before the tree is built. The loads run at the same time, and this waits for all of
            // them.
            await Task.WhenAll(loadingTasks);

            // Bei der Version ist das Model der Treiber u.s.w. noch nicht gesetzt => hier erst setzen
            foreach (AssetManagementDriverDepotDriverDTO driver in AllDrivers.EmptyIfNull())
            {
                // Only the default version of each driver gets a Driver and Models here. Versions
                // that are not the default of any driver keep Driver null, so the model branch of
                // the tree leaves them out.
                DriverDepotDriverVersionViewModel version = AllVersions?.FirstOrDefault(x => x.I3D == driver.DefaultVersionI3D);

                if (version != null)
                {
                    // The indexer throws KeyNotFoundException when a driver's CategoryI3D is not
                    // among the loaded categories. Every driver's category must therefore be
                    // loaded.
                    version.Driver = new DriverDepotDriverViewModel(driver, DriverCategories[driver.CategoryI3D]);
                    // When the model to version assignments failed to load, this is null. In that
                    // case the next line matches no models and the version gets an empty model
                    // list.
                    var assignmentsModelI3Ds = _modelToVersionAssignments?.Where(x => x.VersionI3D == version.I3D).Select(x => x.ModelI3D).ToList();
                    var models = _allModels.EmptyIfNull().Where(x => assignmentsModelI3Ds?.Contains(x.I3D) ?? false);

                    version.Models.AddRange(models);
                }
            }

            // The tree is built only after linking, because AddModels keeps only versions whose
            // Driver is set.
            CreateTree();

            IsLoadingGeneral = false;
        }

        /// <summary>
        /// Creates the tree, by filling the instance of <see cref="RootTreeItems"/> with all necessary data.
        /// </summary>
        private void CreateTree()
        {
            // The tree is cleared first so that a rebuild after a filter change or a reload
            // replaces the old items instead of adding to them.
            RootTreeItems.Clear();

            // While the type, version or model list is missing, for example during loading or
            // after a failed load, the tree stays empty.
            if (TypList == null || AllVersions == null || _allModels == null)
                return;

            foreach (AssetManagementDriverDepotTypDTO typ in TypList)
            {
                // Create typ tree item and add it to the tree.
                TypTreeItemViewModel typTreeItemViewModel = IoC.Get<TypTreeItemViewModel>();
                typTreeItemViewModel.Initizialize(typ);

                // With data, models are found through type to version and then version to model
                // assignments. A type is shown only if it ends up with at least one child.
                if (DataFilter == DriverDepotManagementDataFilter.WithData)
                {
                    List<int> versionI3Ds = TypToVersionAssignments.Where(x => x.TypI3D == typ.I3D).Select(x => x.VersionI3D).ToList();
                    List<AssetManagementDriverDepotModelToVersionDTO> versionToModelAssignments = _modelToVersionAssignments.Where(x => versionI3Ds.Contains(x.VersionI3D)).ToList();
                    List<int> modelI3Ds = versionToModelAssignments.Select(x => x.ModelI3D).ToList();
                    List<AssetManagementDriverDepotModelDTO> models = _allModels.Where(x => modelI3Ds.Contains(x.I3D)).ToList();

                    AddModels(typTreeItemViewModel, models);

                    // Versions assigned to the type but to no model are placed directly under the
                    // type, without manufacturer, model or category levels.
                    List<int> versionsI3DsOnlyAssignedToTyp = versionI3Ds.Where(x => versionToModelAssignments.FirstOrDefault(f => f.VersionI3D == x) == null).ToList();
                    foreach (DriverDepotDriverVersionViewModel driverDepotDriverVersionViewModel in AllVersions.Where(x => versionsI3DsOnlyAssignedToTyp.Contains(x.I3D)))
                    {
                        DriverTreeItemViewModel driverTreeItemViewModel = IoC.Get<DriverTreeItemViewModel>();
                        typTreeItemViewModel.Children.Add(driverTreeItemViewModel);
                        driverTreeItemViewModel.Initialize(driverDepotDriverVersionViewModel);
                    }

                    if (typTreeItemViewModel.Children.Any())
                    {
                        RootTreeItems.Add(typTreeItemViewModel);
                    }

                    continue;
                }

                // Any filter value other than WithData and WithoutData shows no types at all.
                if (DataFilter != DriverDepotManagementDataFilter.WithoutData)
                    continue;

                // Without data, the tree shows models assigned to the type that have no version
                // assignment. Unlike WithData, the type is added even if it has no children.
                List<int> usedModelI3Ds = TypToModelAssignments.Where(x => x.TypI3D == typ.I3D).Select(x => x.ModelI3D).ToList();
                IEnumerable<int> notUsedModelI3Ds = usedModelI3Ds.Where(x => !_modelToVersionAssignments.Select(f => f.ModelI3D).Contains(x));
                List<AssetManagementDriverDepotModelDTO> notUsedModels = _allModels.Where(x => notUsedModelI3Ds.Contains(x.I3D)).ToList();

                AddModels(typTreeItemViewModel, notUsedModels);

                RootTreeItems.Add(typTreeItemViewModel);
            }
        }

        private void AddModels(TypTreeItemViewModel typ, List<AssetManagementDriverDepotModelDTO> models)
        {
            // Gruppiere die Models nach den jeweiligen Herstellern und erstelle dann für jeden Hersteller ein ManufacturerTreeItemViewModel.
            foreach (IGrouping<string, AssetManagementDriverDepotModelDTO> grouping in models.GroupBy(x => x.Manufacturer))
            {
                ManufacturerTreeItemViewModel manufacturerTreeItemViewModel = IoC.Get<ManufacturerTreeItemViewModel>();
                typ.Children.Add(manufacturerTreeItemViewModel);
                manufacturerTreeItemViewModel.Initialize(grouping.Key);

                // Für alle Models des jeweiligen Herstellers ein ModelTreeItemViewModel erstellen.
                foreach (AssetManagementDriverDepotModelDTO model in grouping)
                {
                    ModelTreeItemViewModel modelTreeItemViewModel = IoC.Get<ModelTreeItemViewModel>();
                    manufacturerTreeItemViewModel.Children.Add(modelTreeItemViewModel);
                    modelTreeItemViewModel.Initialize(model);

                    // Only WithData adds category and driver levels under a model. Without data,
                    // models stay leaves.
                    if (DataFilter != DriverDepotManagementDataFilter.WithData)
                        continue;

                    List<int> versionI3Ds = _modelToVersionAssignments.Where(x => x.ModelI3D == model.I3D).Select(x => x.VersionI3D).ToList();
                    // Get versions that are assigned to this mode and that have a valid driver

                    var driverDepotDriverVersionViewModels = AllVersions.Where(x => versionI3Ds.Contains(x.I3D)).Where(x => x.Driver != null).ToList();

                    // Group versions with the driver category they are assigned with
                    var driverDepotDriverCategories = driverDepotDriverVersionViewModels.Select(x => x.Driver).Select(x => x.Category).DistinctBy(x => x.I3D).ToList();

                    foreach (AssetManagementDriverDepotDriverCategoryDTO category in driverDepotDriverCategories)
                    {
                        CategoryTreeItemViewModel categoryTreeItemViewModel = IoC.Get<CategoryTreeItemViewModel>();
                        modelTreeItemViewModel.Children.Add(categoryTreeItemViewModel);
                        categoryTreeItemViewModel.Initialize(category);

                        foreach (DriverDepotDriverVersionViewModel version in driverDepotDriverVersionViewModels.Where(x => x.Driver.CategoryI3D == category.I3D))
                        {
                            DriverTreeItemViewModel driverTreeItemViewModel = IoC.Get<DriverTreeItemViewModel>();
                            categoryTreeItemViewModel.Children.Add(driverTreeItemViewModel);
                            driverTreeItemViewModel.Initialize(version);
                        }
                    }
                }
            }
        }


        private async Task LoadTypList()
        {
            Result<List<AssetManagementDriverDepotTypDTO>> result = await _driverDepotService.GetDriverDepotTypListByFilter(new DriverDepotTypFilter());

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(
                    LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadDriverTypList_EsIstFolgenderFehlerBeimLadenDerTreiberGruppenAufgetreten01,
                    Environment.NewLine,
                    result.Message));
                return;
            }

            // When loading fails, TypList keeps its previous value, which is null on the first
            // load.
            TypList = result.Data;
        }

        /// <summary>
        /// Loads the type to version assignments.
        /// </summary>
        private async Task LoadTypToVersionAssignments()
        {
            Result<List<AssetManagementDriverDepotTypToVersionDTO>> result = await _driverDepotService.GetDriverDepotTypToVersionAssignments(new DriverDepotTypToVersionFilter());

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotManagementViewModel_LoadTypToVersionAssignments_EsIstFolgenderFehlerBeimLadenDerVersionZuTreiberGruppeZuweisungenAufgetreten01,
                    Environment.NewLine,
                    result.Message));
                return;
            }

            TypToVersionAssignments = result.Data;
        }

        /// <summary>
        /// Loads the type to model assignments.
        /// </summary>
        private async Task LoadTypToModelAssignments()
        {
            Result<List<AssetManagementDriverDepotTypToModelDTO>> result = await _driverDepotService.GetDriverDepotTypToModelAssignments(new DriverDepotTypToModelFilter());

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotManagementViewModel_LoadTypToModelAssignments_EsIstFolgenderFehlerBeimLadenDerModellZuTreiberGruppeZuweisungenAufgetreten01,
                    Environment.NewLine,
                    result.Message));
                return;
            }

            TypToModelAssignments = result.Data;
        }

        /// <summary>
        /// Loads the driver categories.
        /// </summary>
        private async Task LoadDriverCategories()
        {
            IsLoadingCategories = true;

            Result<List<AssetManagementDriverDepotDriverCategoryDTO>> result = await _driverDepotService.GetDriverDepotDriverCategoriesByFilter(new DriverDepotDriverCategoryFilter());

            if (result.IsError)
            {
                IsLoadingCategories = false;

                _messageManager.ShowError(string.Format(LocalizedStrings.PlanGridViewModel_LoadVirtualObjectCategories_EsIstFolgenderFehlerBeimLadenDerKategorienAufgetreten01,
                    Environment.NewLine,
                    result.Message));

                return;
            }

            // ToDictionary throws if two categories share an I3D, so the service must return
            // unique IDs.
            DriverCategories = result.Data.ToDictionary(x => x.I3D, x => x);
            IsLoadingCategories = false;
        }

        /// <summary>
        /// Loads model to version assignments.
        /// </summary>
        private async Task LoadModelToVersionAssignments()
        {
            Result<List<AssetManagementDriverDepotModelToVersionDTO>> result =
                await _driverDepotService.GetDriverDepotModelToVersionAssignments(new DriverDepotModelToVersionFilter());

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotDownloadViewModel_LoadAllDriverVersions_EsIstFolgenderFehlerBeimLadenDerTreiberVersionenAufgetreten01,
                    Environment.NewLine,
                    result.Message));

                IsLoadingAllDriverVersions = false;

                return;
            }

            // This field is read without null checks when the tree is built with a filter.
            _modelToVersionAssignments = result.Data;
        }

        /// <summary>
        /// Load all driver versions.
        /// </summary>
        private async Task LoadAllDriverVersions()
        {
            IsLoadingAllDriverVersions = true;

            Result<List<AssetManagementDriverDepotDriverVersionDTO>> result =
                await _driverDepotService.GetDriverDepotDriverVersionsByFilter(new DriverDepotDriverVersionFilter());

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotDownloadViewModel_LoadAllDriverVersions_EsIstFolgenderFehlerBeimLadenDerTreiberVersionenAufgetreten01,
                    Environment.NewLine,
                    result.Message));

                IsLoadingAllDriverVersions = false;

                return;
            }

            // Each DTO is wrapped in a view model. Driver and Models are filled in later by
            // LoadData.
            AllVersions = result.Data.Select(x => new DriverDepotDriverVersionViewModel(x)).ToList();

            IsLoadingAllDriverVersions = false;
        }

        /// <summary>
        /// Load all drivers.
        /// </summary>
        private async Task LoadDrivers()
        {
            IsLoadingDrivers = true;

            Result<List<AssetManagementDriverDepotDriverDTO>> result =
                await _driverDepotService.GetDriverDepotDriversByFilter(new DriverDepotDriverFilter());

            if (result.IsError)
            {
                IsLoadingDrivers = false;

                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotDownloadViewModel_LoadDrivers_EsIstFolgenderFehlerBeimLadenDerTreiberAufgetreten01,
                    Environment.NewLine,
                    result.Message));

                return;
            }

            AllDrivers = result.Data;

            IsLoadingDrivers = false;
        }

        private async Task LoadAllModels()
        {
            Result<List<AssetManagementDriverDepotModelDTO>> result =
                await _driverDepotService.GetDriverDepotModelByFilter(new DriverDepotModelFilter());

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadAllModels_EsIstFolgenderFehlerBeimLadenDerModelleAufgetreten01,
                    Environment.NewLine,
                    result.Message));

                IsLoadingAllDriverVersions = false;

                return;
            }

            // This field is read without null checks when the tree is built with a filter.
            _allModels = result.Data;
        }

        #endregion
    }
}
