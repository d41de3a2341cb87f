/*
 * Maintains a depot of device drivers: it loads drivers and all their versions from the driver
 * depot service, lets the user select a driver and one of its versions, and edits that version's
 * assigned models, operating systems and uploaded package. Loading starts with one of the
 * Initialize overloads, which fill Drivers and then AllDriverVersions. Setting AllDriverVersions
 * or SelectedDriver rebuilds FilteredDriverVersions and selects the driver's default version.
 * Setting SelectedDriverVersion starts background loads of its models and operating systems and
 * replaces the package view model. Several tasks start via Forget and run concurrently, so the
 * IsLoading and IsSaveDeviceModel flags, refreshed through
 * CommandManager.InvalidateRequerySuggested, gate the commands until the data they need has
 * arrived.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot;
using Bradefen.Data.WebServices.Monitoring;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotAddDriver;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotAddDriverVersion;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotDownload;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.DriverDepotPackage;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectModels;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectOperatingSystems;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload
{
    using Monitoring = TaldaLia.Bradefen.WebServices.Entities.Monitoring;
    /// <summary>
    /// A Caliburn.Micro screen whose properties raise change notifications through Set. The bound
    /// view follows the selection chain driver → version → models, operating systems and package.
    /// </summary>
    public class DriverDepotUploadViewModel : Screen
    {
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IDriverDepotService _driverDepotService;
        private readonly IMessageManager _messageManager;
        private bool _isLoadingCategories;
        /// <summary>
        /// Type name handed to the add dialogs and stored as a depot type for each new version.
        /// Only the Initialize overloads that take a type name set it.
        /// </summary>
        private string _typName;
        private readonly IWindowManager _windowManager;
        /// <summary>
        /// Every version of every driver, as returned by LoadDriverVersions. FilteredDriverVersions
        /// is derived from it, and adds and deletes change this list in place.
        /// </summary>
        private List<Monitoring.DriverDepot.AssetManagementDriverDepotDriverVersionDTO> _allDriverVersions;
        /// <summary>
        /// Category and model ids of the device the screen was opened for, or null when none were
        /// given. SaveModel overwrites the model id with the id of the stored model, and both ids
        /// are passed to the add dialogs.
        /// </summary>
        private int? _deviceDriverDepotCategoryI3D;
        private int? _deviceModelDriverDepotI3D;
        private BindableCollection<Monitoring.DriverDepot.AssetManagementDriverDepotDriverDTO> _drivers;
        private BindableCollection<Monitoring.DriverDepot.AssetManagementDriverDepotModelDTO> _driverVersionModels;
        private BindableCollection<Monitoring.DriverDepot.AssetManagementDriverDepotOperatingSystemDTO> _driverVersionOperatingSystems;
        /// <summary>
        /// Owned by this view model: the property setter disposes the previous instance, and
        /// CanCloseAsync disposes the current one.
        /// </summary>
        private DriverDepotPackageViewModel _driverVersionPackageViewModel;
        private List<Monitoring.DriverDepot.AssetManagementDriverDepotDriverVersionDTO> _filteredDriverVersions;
        private bool _isLoadingModels;
        /// <summary>
        /// True while the operating systems assigned to the selected version load. This differs
        /// from _isLoadingOs, which tracks the device's own operating systems in
        /// AssetManagementDeviceOs.
        /// </summary>
        private bool _isLoadingOperatingSystems;
        private bool _isLoadingOs;
        /// <summary>
        /// True while SaveModel stores the device model. The add commands stay disabled during this
        /// so the dialogs receive the final model id.
        /// </summary>
        private bool _isSaveDeviceModel;
        private Monitoring.DriverDepot.AssetManagementDriverDepotDriverDTO _newDriver;
        private Monitoring.DriverDepot.AssetManagementDriverDepotDriverVersionDTO _newDriverVersion;
        private Monitoring.DriverDepot.AssetManagementDriverDepotDriverDTO _selectedDriver;
        private Monitoring.DriverDepot.AssetManagementDriverDepotDriverVersionDTO _selectedDriverVersion;
        /// <summary>
        /// Categories keyed by their I3D. The dictionary remains null until LoadDriverCategories
        /// succeeds.
        /// </summary>
        private Dictionary<int, Monitoring.DriverDepot.AssetManagementDriverDepotDriverCategoryDTO> _driverCategories;

        /// <summary>
        /// Resolves its services from the IoC container, so the container must be configured before
        /// construction. The category load is not awaited, so DriverCategories is still null when
        /// the constructor returns.
        /// </summary>
        public DriverDepotUploadViewModel()
        {
            _assetManagementServerService = IoC.Get<IAssetManagementServerService>();
            _driverDepotService = IoC.Get<IDriverDepotService>();
            _messageManager = IoC.Get<IMessageManager>();
            _windowManager = IoC.Get<IWindowManager>();

            DisplayName = LocalizedStrings.DriverDepotUploadViewModel_DriverDepotUploadViewModel_TreiberHochladen;

            // The same list instance is passed by reference to the add dialogs. Anything
            // LoadOperatingSystems has added before a dialog opens is therefore visible to that
            // dialog.
            AssetManagementDeviceOs = new List<AssetManagementOSDTO>();

            // Created once here. LoadDrivers clears and refills this same collection instead of
            // replacing it.
            Drivers = new BindableCollection<Monitoring.DriverDepot.AssetManagementDriverDepotDriverDTO>();
            FilteredDriverVersions = new List<Monitoring.DriverDepot.AssetManagementDriverDepotDriverVersionDTO>();

            // Forget runs the load without awaiting it. Errors from the service are reported
            // inside LoadDriverCategories through the message manager.
            LoadDriverCategories().Forget();

            InitializeCommands();
        }
        public Dictionary<int, Monitoring.DriverDepot.AssetManagementDriverDepotDriverCategoryDTO> DriverCategories
        {
            get => _driverCategories;
            // Only LoadDriverCategories assigns this property.
            private set
            {
                Set(ref _driverCategories, value);
            }
        }

        /// <summary>
        /// Holds the driver entered in the add-driver dialog until SaveNewDriver sends it to the
        /// service.
        /// </summary>
        public Monitoring.DriverDepot.AssetManagementDriverDepotDriverDTO NewDriver
        {
            get => _newDriver;
            set
            {
                Set(ref _newDriver, value);
            }
        }

        public Monitoring.DriverDepot.AssetManagementDriverDepotDriverVersionDTO NewDriverVersion
        {
            get => _newDriverVersion;
            set
            {
                Set(ref _newDriverVersion, value);
            }
        }

        public List<AssetManagementOSDTO> AssetManagementDeviceOs { get; }

        public bool IsLoadingOs
        {
            get => _isLoadingOs;
            set
            {
                Set(ref _isLoadingOs, value);
            }
        }

        public bool IsLoadingModels
        {
            get => _isLoadingModels;
            set
            {
                Set(ref _isLoadingModels, value);
            }
        }

        public DriverDepotPackageViewModel DriverVersionPackageViewModel
        {
            get => _driverVersionPackageViewModel;
            set
            {
                // The old instance is disposed before the new one is stored. Every replacement,
                // including setting null, therefore releases the old package view model.
                DriverVersionPackageViewModel?.Dispose();

                Set(ref _driverVersionPackageViewModel, value);
            }
        }

        public bool IsLoadingOperatingSystems
        {
            get => _isLoadingOperatingSystems;
            set
            {
                Set(ref _isLoadingOperatingSystems, value);
            }
        }

        public bool IsLoadingCategories
        {
            get => _isLoadingCategories;
            set
            {
                Set(ref _isLoadingCategories, value);
            }
        }

        public BindableCollection<Monitoring.DriverDepot.AssetManagementDriverDepotDriverDTO> Drivers
        {
            get => _drivers;
            set
            {
                Set(ref _drivers, value);
            }
        }

        /// <summary>
        /// The driver chosen in the view. Changing it narrows the version list and moves the
        /// version selection.
        /// </summary>
        public Monitoring.DriverDepot.AssetManagementDriverDepotDriverDTO SelectedDriver
        {
            get => _selectedDriver;
            set
            {
                Set(ref _selectedDriver, value);
                // Order matters here: the filtered list must be rebuilt for the new driver before
                // its default version is looked up in it. For a driver with DefaultVersionI3D 7,
                // the version with I3D 7 among its versions is selected. A null driver or an id
                // with no match selects nothing, which also clears the package view model.
                SetFilteredVersions();
                SelectedDriverVersion = FilteredDriverVersions?.FirstOrDefault(x => x.I3D == SelectedDriver?.DefaultVersionI3D);
            }
        }

        public List<Monitoring.DriverDepot.AssetManagementDriverDepotDriverVersionDTO> AllDriverVersions
        {
            get => _allDriverVersions;
            set
            {
                Set(ref _allDriverVersions, value);
                // Reloading the versions resets the version selection to the selected driver's
                // default, in the same way as changing the driver.
                SetFilteredVersions();

                SelectedDriverVersion = FilteredDriverVersions?.FirstOrDefault(x => x.I3D == SelectedDriver?.DefaultVersionI3D);
            }
        }

        public List<Monitoring.DriverDepot.AssetManagementDriverDepotDriverVersionDTO> FilteredDriverVersions
        {
            get => _filteredDriverVersions;
            set
            {
                Set(ref _filteredDriverVersions, value);
            }
        }

        public Monitoring.DriverDepot.AssetManagementDriverDepotDriverVersionDTO SelectedDriverVersion
        {
            get => _selectedDriverVersion;
            set
            {
                // IsDefaultVersion is computed from this selection, so its notification must
                // follow every change.
                Set(ref _selectedDriverVersion, value);
                NotifyOfPropertyChange(() => IsDefaultVersion);

                // Both loads run without awaiting and clear their collections first. On
                // completion, each one applies its result only if this version is still selected.
                // The package view model is built from the version's file id, size and update
                // date.
                if (value is not null)
                {
                    LoadDriverModels(_selectedDriverVersion.I3D).Forget();
                    LoadDriverOperatingSystems(_selectedDriverVersion.I3D).Forget();
                    DriverVersionPackageViewModel = new DriverDepotPackageViewModel(_messageManager, _selectedDriverVersion.FileGuid, _selectedDriverVersion.FileSize, _selectedDriverVersion.FileUpdateDate);
                }
                else
                {
                    DriverVersionPackageViewModel = null;
                }
            }
        }

        public bool IsDefaultVersion
        {
            // Compares the driver's default id with the selected version's id. When both
            // selections are null, this reads true.
            get => SelectedDriver?.DefaultVersionI3D == SelectedDriverVersion?.I3D;
            // The assigned value is not read: any assignment makes the selected version the
            // driver's default. This changes only the DTO in memory, and SaveChanges persists it
            // with the driver. Both SelectedDriver and SelectedDriverVersion must be non-null.
            set
            {
                SelectedDriver.DefaultVersionI3D = SelectedDriverVersion.I3D;
                NotifyOfPropertyChange(() => IsDefaultVersion);
            }
        }


        /// <summary>
        /// Null while the selected version's models load or when no version is selected.
        /// CanSaveChanges relies on this null to block saving an incomplete list.
        /// </summary>
        public BindableCollection<Monitoring.DriverDepot.AssetManagementDriverDepotModelDTO> DriverVersionModels
        {
            get => _driverVersionModels;
            set
            {
                Set(ref _driverVersionModels, value);
            }
        }

        public BindableCollection<Monitoring.DriverDepot.AssetManagementDriverDepotOperatingSystemDTO> DriverVersionOperatingSystems
        {
            get => _driverVersionOperatingSystems;
            set
            {
                Set(ref _driverVersionOperatingSystems, value);
            }
        }

        public bool IsSaveDeviceModel
        {
            get => _isSaveDeviceModel;
            set
            {
                Set(ref _isSaveDeviceModel, value);
            }
        }

        /// <summary>
        /// Stores the device context and type name without contacting the service. Drivers and
        /// versions stay as they are until another Initialize call loads them.
        /// </summary>
        internal Task InitializeWithoutLoadData(string typName,
            Monitoring.DriverDepot.AssetManagementDriverDepotModelDTO model,
            Monitoring.DriverDepot.AssetManagementDriverDepotDriverCategoryDTO category)
        {
            _deviceDriverDepotCategoryI3D = category?.I3D;
            _deviceModelDriverDepotI3D = model?.I3D;
            _typName = typName;

            return Task.CompletedTask;
        }
        internal async Task Initialize(string typName,
            Monitoring.DriverDepot.AssetManagementDriverDepotModelDTO model,
            Monitoring.DriverDepot.AssetManagementDriverDepotDriverCategoryDTO category)
        {
            // Stores the device's category and model ids, then loads drivers and versions through
            // the type-name overload.
            _deviceDriverDepotCategoryI3D = category?.I3D;
            _deviceModelDriverDepotI3D = model?.I3D;

            await Initialize(typName);
        }

        public async Task Initialize(int versionI3D)
        {
            // Drivers are loaded before versions so that, once versions exist, the owning driver
            // can be looked up in Drivers.
            await LoadDrivers();
            await LoadDriverVersions();
            // AllDriverVersions is null here if loading the versions failed, in which case nothing
            // is selected.
            var version = AllDriverVersions?.FirstOrDefault(x => x.I3D == versionI3D);

            if (version is null)
            {
                return;
            }
            var driver = Drivers.FirstOrDefault(x => x.I3D == version.DriverI3D);

            if (driver is null)
            {
                return;
            }
            else
            {
                // The driver must be set first: its setter selects the driver's default version.
                // The next line then overrides that with the requested version. In reverse order,
                // the default would replace the requested version.
                SelectedDriver = driver;
                SelectedDriverVersion = version;
            }

        }

        public void Initialize(int deviceI3D, string model, string manufacturer,
            string typName)
        {
            _typName = typName;
            // Cleared before LoadOperatingSystems appends into the list, so initializing again
            // does not duplicate entries.
            AssetManagementDeviceOs.Clear();
            // These three tasks run concurrently and are not awaited. The add commands remain
            // disabled through IsSaveDeviceModel and IsLoadingOs until the model save and the
            // device operating system load have finished.
            SaveModel(model, manufacturer).Forget();
            LoadOperatingSystems(deviceI3D).Forget();
            Initialize(typName).Forget();
        }

        /// <summary>
        /// Reloads drivers and versions without changing the stored type name or device ids.
        /// </summary>
        public async Task Initialize()
        {
            await LoadDrivers();
            await LoadDriverVersions();
        }

        /// <summary>
        /// Stores the type name, then reloads drivers followed by versions.
        /// </summary>
        public async Task Initialize(string typName)
        {
            _typName = typName;

            await LoadDrivers();
            await LoadDriverVersions();
        }

        /// <summary>
        /// Fetches every category with an empty filter. On error it reports the message and leaves
        /// DriverCategories unchanged.
        /// </summary>
        private async Task LoadDriverCategories()
        {
            IsLoadingCategories = true;
            var result = await _driverDepotService.GetDriverDepotDriverCategoriesByFilter(new Monitoring.DriverDepot.DriverDepotDriverCategoryFilter());

            if (result.IsError)
            {
                IsLoadingCategories = false;
                _messageManager.ShowError(string.Format(LocalizedStrings.PlanGridViewModel_LoadVirtualObjectCategories_EsIstFolgenderFehlerBeimLadenDerKategorienAufgetreten01, Environment.NewLine, result.Message));
                return;
            }
            // Keys are category I3Ds. ToDictionary throws if the response contains the same I3D
            // twice.
            DriverCategories = result.Data.ToDictionary(x => x.I3D, x => x);
            IsLoadingCategories = false;
        }

        private void SetFilteredVersions()
        {
            // Yields null when no versions are loaded. Yields an empty list when no driver is
            // selected, because no version's DriverI3D matches a null id.
            FilteredDriverVersions = AllDriverVersions?.Where(x => x.DriverI3D == SelectedDriver?.I3D).ToList();
        }


        /// <summary>
        /// Each command pairs an action with its can-execute check. The loaders call
        /// CommandManager.InvalidateRequerySuggested so the checks are re-evaluated once the
        /// loading flags change.
        /// </summary>
        private void InitializeCommands()
        {
            AddNewDriverCommand = new AsyncCommand(AddNewDriver, CanAddNewDriver);
            AddVersionCommand = new AsyncCommand(AddVersion, CanAddNewVersion);
            SaveChangesCommand = new AsyncCommand(SaveChanges, CanSaveChanges);
            AddModelsCommand = new AsyncCommand(AddModels, CanAddModels);
            AddOperatingSystemsCommand = new AsyncCommand(AddOperatingSystems, CanAddOperatingSystems);
            RemoveSelectedDriverVersionModelCommand = new DelegateCommand<Monitoring.DriverDepot.AssetManagementDriverDepotModelDTO>(RemoveSelectedDriverVersionModel);
            RemoveSelectedDriverVersionOperatingSystemCommand = new DelegateCommand<Monitoring.DriverDepot.AssetManagementDriverDepotOperatingSystemDTO>(RemoveSelectedDriverVersionOperatingSystem);
            DeleteSelectedDriverVersionCommand = new AsyncCommand(DeleteSelectedDriverVersion, CanDeleteSelectedDriverVersion);
            DeleteSelectedDriverCommand = new AsyncCommand(DeleteSelectedDriver, CanDeleteSelectedDriver);
            DeleteAllModelsCommand = new DelegateCommand(DeleteAllModels, CanDeleteAllModels);
            DeleteAllOperatingSystemsCommand = new DelegateCommand(DeleteAllOperatingSystems, CanDeleteAllOperatingSystems);
        }

        /// <summary>
        /// Empties only the local collection. The server keeps the old assignment until SaveChanges
        /// sends the now empty list.
        /// </summary>
        private void DeleteAllOperatingSystems()
        {
            if(!CanDeleteAllOperatingSystems())
            {
                return;
            }

            DriverVersionOperatingSystems.Clear();
        }

        /// <summary>
        /// Requires a selected version whose operating systems have loaded and are not empty.
        /// </summary>
        private bool CanDeleteAllOperatingSystems()
        {
            if(SelectedDriverVersion is null)
            {
                return false;
            }

            if(DriverVersionOperatingSystems is null ||
                DriverVersionOperatingSystems.Count==0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Empties only the local collection. The removal reaches the server when SaveChanges runs.
        /// </summary>
        private void DeleteAllModels()
        {
            if (!CanDeleteAllModels())
            {
                return;
            }

            DriverVersionModels.Clear();
        }

        /// <summary>
        /// Requires a selected version whose models have loaded and are not empty.
        /// </summary>
        private bool CanDeleteAllModels()
        {
            if (SelectedDriverVersion is null)
            {
                return false;
            }

            if (DriverVersionModels is null ||
                DriverVersionModels.Count == 0)
            {
                return false;
            }

            return true;

        }

        private bool CanDeleteSelectedDriver()
        {
            if(SelectedDriver is null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Deletes the selected driver after a Yes confirmation. For each of its versions, it
        /// removes the stored package file, then the version record. The driver record is deleted
        /// last. The first failure stops the method, and versions already deleted stay deleted.
        /// </summary>
        private async Task DeleteSelectedDriver()
        {
            if (!CanDeleteSelectedDriver())
            {
                return;
            }            

            var result = _messageManager.Show(string.Format(LocalizedStrings.DriverDepotUploadViewModel_DeleteSelectedDriver_MöchtenSieDenAusgewähltenTreiberWirklichLöschen0DamitWerdenAuchDieDazugehörigenVersionenGelöscht, Environment.NewLine),
                LocalizedStrings.DriverDepotUploadViewModel_DeleteSelectedDriver_TreiberLöschen,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Captured before the awaits so the driver record deleted at the end is the one that
            // was confirmed, even if the selection changes meanwhile.
            var driverToDelete = SelectedDriver;

            if(FilteredDriverVersions is not null)
            {
                foreach (var driverVersion in FilteredDriverVersions)
                {
                    // A temporary package view model gives access to each version's stored file.
                    // It is disposed once the file has been handled.
                    var packageViewModel = new DriverDepotPackageViewModel(_messageManager, driverVersion.FileGuid, driverVersion.FileSize, driverVersion.FileUpdateDate);
                    if (packageViewModel.CanDeletePackage())
                    {
                        var deletePackageResult = await packageViewModel.DeletePackage();

                        if (deletePackageResult.IsError)
                        {
                            _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_DeleteSelectedDriver_EsIstFolgenderFehlerBeimLöschenDerTreiberDateiAufgetreten01, Environment.NewLine, deletePackageResult.Message));
                            return;
                        }
                    }
                    packageViewModel.Dispose();

                    var deleteDriverVersionResult = await _driverDepotService.DeleteDriverDepotDriverVersionByFilter(new Monitoring.DriverDepot.DriverDepotDriverVersionFilter
                    {
                        I3Ds = new List<int> { driverVersion.I3D}
                    });

                    if (deleteDriverVersionResult.IsError)
                    {
                        _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_DeleteSelectedDriver_EsIstFolgenderFehlerBeimLöschenDerAusgewähltenVersionAufgetreten01, Environment.NewLine, deleteDriverVersionResult.Message));
                        return;
                    }

                    // Removes from AllDriverVersions while the loop walks FilteredDriverVersions.
                    // These are separate lists, because SetFilteredVersions builds a new one with
                    // ToList.
                    AllDriverVersions.Remove(driverVersion);
                } 
            }


            var deleteDriverResult = await _driverDepotService.DeleteDriverDepotDriversByFilter(new Monitoring.DriverDepot.DriverDepotDriverFilter
            {
                I3Ds = new List<int> { driverToDelete.I3D }
            });

            if (deleteDriverResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_DeleteSelectedDriver_EsIstFolgenderFehlerBeimLöschenDesAusgewähltenTreibersAufgetreten01, Environment.NewLine, deleteDriverResult.Message));
                return;
            }

            Drivers.Remove(driverToDelete);
            // Clearing the selection rebuilds the filtered list and clears the selected version
            // and package view model.
            SelectedDriver = null;
        }

        private bool CanDeleteSelectedDriverVersion()
        {
            if(SelectedDriverVersion is null)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Deletes the selected version after a Yes confirmation. The package file is deleted
        /// before the version record, and a failure at either step stops the method.
        /// </summary>
        private async Task DeleteSelectedDriverVersion()
        { 

            var result = _messageManager.Show(LocalizedStrings.DriverDepotUploadViewModel_DeleteSelectedDriverVersion_MöchtenSieDieAusgewählteVersionWirklichLöschen,
                LocalizedStrings.DriverDepotUploadViewModel_DeleteSelectedDriverVersion_VersionLöschen,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            if(DriverVersionPackageViewModel.CanDeletePackage())
            {
                var deletePackageResult = await DriverVersionPackageViewModel.DeletePackage();

                if(deletePackageResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_DeleteSelectedDriver_EsIstFolgenderFehlerBeimLöschenDerTreiberDateiAufgetreten01, Environment.NewLine, deletePackageResult.Message));
                    return;
                }
            }            

            var deleteDriverVersionResult = await _driverDepotService.DeleteDriverDepotDriverVersionByFilter(new Monitoring.DriverDepot.DriverDepotDriverVersionFilter
            {
                I3Ds = new List<int> { SelectedDriverVersion.I3D }
            });

            if (deleteDriverVersionResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_DeleteSelectedDriver_EsIstFolgenderFehlerBeimLöschenDerAusgewähltenVersionAufgetreten01, Environment.NewLine, deleteDriverVersionResult.Message));
                return;
            }

            // Removes the version locally and selects the first remaining version of the same
            // driver, or nothing when none remain.
            AllDriverVersions.Remove(SelectedDriverVersion);
            SetFilteredVersions();
            SelectedDriverVersion = FilteredDriverVersions?.FirstOrDefault();

            // The driver id is kept before the reload because Initialize replaces the entries in
            // Drivers with fresh objects. The driver is then found again by id, and its setter
            // selects that driver's default version.
            var selectedDriverI3D = SelectedDriver.I3D;
            await Initialize(_typName);
            SelectedDriver = Drivers.FirstOrDefault(x => x.I3D == selectedDriverI3D);
        }

        /// <summary>
        /// Blocked while the device's operating systems load or its model is saved. The dialogs
        /// receive AssetManagementDeviceOs and _deviceModelDriverDepotI3D, which those tasks fill.
        /// </summary>
        private bool CanAddNewVersion()
        {
            if (IsLoadingOs)
            {
                return false;
            }
            if (IsSaveDeviceModel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adding a driver also adds its first version, so it uses the same conditions as adding a
        /// version.
        /// </summary>
        private bool CanAddNewDriver()
        {
            if (!CanAddNewVersion())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disposes the current package view model, then defers to the base close check.
        /// </summary>
        public override Task<bool> CanCloseAsync(System.Threading.CancellationToken token)
        {
            DriverVersionPackageViewModel?.Dispose();
            return base.CanCloseAsync(token);
        }

        /// <summary>
        /// Returns at once when no driver is selected, because the new version is linked to
        /// SelectedDriver. A dialog result of false or null cancels the add.
        /// </summary>
        private async Task AddVersion()
        {
            if (SelectedDriver is null)
            {
                return;
            }

            NewDriverVersion = null;
            var viewModel = new DriverDepotAddDriverVersionViewModel(_typName, _deviceModelDriverDepotI3D, AssetManagementDeviceOs);
            var windowSettings = WindowSettings.WithSize(481, 316, minWidth: 250, minHeight: 150).NoResize();

            var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);

            if (!dialogResult.GetValueOrDefault())
            {
                return;
            }

            NewDriverVersion = viewModel.NewDriverVersion;

            // Cast<int> requires the dialog's selected operating systems to hold int values. From
            // the model pairs, only those with First set contribute the I3D of Second.
            await SaveNewDriverVersion(viewModel.SelectedTypName,
                                        viewModel.SelectedOperatingSystems.Cast<int>().ToList(),
                                        viewModel.AllModels.Where(x => x.First).Select(x => x.Second.I3D).ToList());
        }

        /// <summary>
        /// Opens the add-driver dialog with the device context. The driver and its first version
        /// are read from the dialog and its nested version view model, then saved together.
        /// </summary>
        private async Task AddNewDriver()
        {
            NewDriver = null;
            NewDriverVersion = null;
            var viewModel = new DriverDepotAddDriverViewModel(_typName, _deviceModelDriverDepotI3D, AssetManagementDeviceOs, _deviceDriverDepotCategoryI3D);
            var windowSettings = WindowSettings.WithSize(573, 410, minWidth: 200, minHeight: 200).NoResize();

            var dialogResult = await _windowManager.ShowDialogAsync(viewModel, settings: windowSettings);

            if (!dialogResult.GetValueOrDefault())
            {
                return;
            }

            NewDriver = viewModel.NewDriver;
            NewDriverVersion = viewModel.AddDriverVersionViewModel.NewDriverVersion;

            await SaveNewDriver(viewModel.AddDriverVersionViewModel.SelectedTypName,
                                         viewModel.AddDriverVersionViewModel.SelectedOperatingSystems.Cast<int>().ToList(),
                                         viewModel.AddDriverVersionViewModel.AllModels.Where(x => x.First).Select(x => x.Second.I3D).ToList());
        }

        /// <summary>
        /// Removes the entry from the local collection only. SaveChanges sends the reduced list.
        /// </summary>
        private void RemoveSelectedDriverVersionOperatingSystem(Monitoring.DriverDepot.AssetManagementDriverDepotOperatingSystemDTO operatingSystem)
        {
            DriverVersionOperatingSystems?.Remove(operatingSystem);
        }

        private void RemoveSelectedDriverVersionModel(Monitoring.DriverDepot.AssetManagementDriverDepotModelDTO model)
        {
            DriverVersionModels?.Remove(model);
        }

        /// <summary>
        /// Disabled while the selected version's operating systems load.
        /// </summary>
        private bool CanAddOperatingSystems()
        {
            return !IsLoadingOperatingSystems;
        }

        /// <summary>
        /// Passes the ids already assigned so the dialog can treat them as taken. The dialog's
        /// result is not checked: whatever it reports as selected is appended, and nothing is added
        /// when the collection is null.
        /// </summary>
        private async Task AddOperatingSystems()
        {
            var driverDepotViewModel = new DriverDepotSelectOperatingSystemsViewModel(DriverVersionOperatingSystems?.Select(x => x.I3D).ToList());
            var windowSettings = WindowSettings.WithSize(950, 600, minWidth: 700, minHeight: 600);

            await _windowManager.ShowDialogAsync(driverDepotViewModel, settings: windowSettings);

            if (driverDepotViewModel.SelectedOperatingSystems.Count == 0)
            {
                return;
            }

            DriverVersionOperatingSystems?.AddRange(driverDepotViewModel.SelectedOperatingSystems);
        }

        /// <summary>
        /// Disabled while the selected version's models load.
        /// </summary>
        private bool CanAddModels()
        {
            return !IsLoadingModels;
        }

        /// <summary>
        /// Works like AddOperatingSystems, but for models: already-assigned ids go to the dialog,
        /// and its selection is appended to the local collection.
        /// </summary>
        private async Task AddModels()
        {
            var driverDepotViewModel = new DriverDepotSelectModelsViewModel(DriverVersionModels?.Select(x => x.I3D).ToList());
            var windowSettings = WindowSettings.WithSize(950, 600, minWidth: 700, minHeight: 600);

            await _windowManager.ShowDialogAsync(driverDepotViewModel, settings: windowSettings);

            if (driverDepotViewModel.SelectedModels.Count == 0)
            {
                return;
            }

            DriverVersionModels?.AddRange(driverDepotViewModel.SelectedModels);
        }

        /// <summary>
        /// With no version selected, only the driver is saved, so saving is allowed. With a version
        /// selected, both assignment lists must have finished loading.
        /// </summary>
        private bool CanSaveChanges()
        {
            if (SelectedDriverVersion is null)
            {
                return true;
            }

            return DriverVersionModels is not null && DriverVersionOperatingSystems is not null;
        }

        /// <summary>
        /// Collects errors instead of stopping at the first one, so a failed driver save still lets
        /// the package and version saves run. All errors are shown together at the end.
        /// </summary>
        private async Task SaveChanges()
        {
            var listErrors = new List<string>();

            if (SelectedDriver is null)
            {
                if (listErrors.Any())
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveChanges_EsSindFolgendeFehlerBeimSpeicherAufgetreten01, Environment.NewLine, string.Join(Environment.NewLine, listErrors)));
                }
                return;
            }
            var driverResult = await _driverDepotService.SaveOrUpdateDriverDepotDriver(SelectedDriver);

            if (driverResult.IsError)
            {
                listErrors.Add(driverResult.Message);
            }

            if (SelectedDriverVersion is null)
            {
                if (listErrors.Any())
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveChanges_EsSindFolgendeFehlerBeimSpeicherAufgetreten01, Environment.NewLine, string.Join(Environment.NewLine, listErrors)));
                }
                return;
            }

            // The package is uploaded first so the version record receives the file id, size and
            // date. These fields are copied even when the upload reported an error.
            var packageResult = await DriverVersionPackageViewModel.SaveOrUpdateDriverPackage();

            if (packageResult.IsError)
            {
                listErrors.Add(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveChanges_EsIstFolgenderFehlerBeimHochladenDerTreiberDateienAufgetreten01, Environment.NewLine, packageResult.Message));
            }

            SelectedDriverVersion.FileGuid = DriverVersionPackageViewModel.FileGuid;
            SelectedDriverVersion.FileSize = DriverVersionPackageViewModel.FileSize;
            SelectedDriverVersion.FileUpdateDate = DriverVersionPackageViewModel.FileUpdateDate;

            // DriverVersionModels and DriverVersionOperatingSystems are null until their loads
            // finish; CanSaveChanges keeps the save from running then.
            var versionResult = await _driverDepotService.SaveOrUpdateDriverDepotDriverVersion(new AssetManagementSaveOrUpdateDriverDepotDriverVersionRequest
            {
                DepotDriverVersionDTO = SelectedDriverVersion,
                AssingedModelI3Ds = DriverVersionModels.Select(x => x.I3D).ToList(),
                AssignedOperatingSystemI3Ds = DriverVersionOperatingSystems.Select(x => x.I3D).ToList()
            });

            if (versionResult.IsError)
            {
                listErrors.Add(versionResult.Message);
            }

            if (listErrors.Any())
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveChanges_EsSindFolgendeFehlerBeimSpeicherAufgetreten01, Environment.NewLine, string.Join(Environment.NewLine, listErrors)));
            }
        }

        /// <summary>
        /// A new driver needs a non-blank name, and its first version must pass
        /// CanSaveNewDriverVersion.
        /// </summary>
        private bool CanSaveNewDriver()
        {
            if (NewDriver is null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(NewDriver.Name))
            {
                return false;
            }
            if (!CanSaveNewDriverVersion())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves the driver, then adds and selects the DTO the service returned, which carries the
        /// stored I3D. SaveNewDriverVersion then links the new version to that I3D through
        /// SelectedDriver.
        /// </summary>
        private async Task SaveNewDriver(string typName, List<int> osI3Ds = null, List<int> modelI3Ds = null)
        {
            var driverResult = await _driverDepotService.SaveOrUpdateDriverDepotDriver(NewDriver);

            if (driverResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveNewDriver_EsIstFolgenderFehlerBeimSpeichernDesTreibersAufgetreten01, Environment.NewLine, driverResult.Message));
                return;
            }

            Drivers.Add(driverResult.Data);
            SelectedDriver = driverResult.Data;

            await SaveNewDriverVersion(typName, osI3Ds, modelI3Ds);
        }

        /// <summary>
        /// A new version needs a non-blank name.
        /// </summary>
        private bool CanSaveNewDriverVersion()
        {
            if (NewDriverVersion is null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(NewDriverVersion.Name))
            {
                return false;
            }
            return true;
        }

        private async Task SaveNewDriverVersion(string typName, List<int> osI3Ds = null, List<int> modelI3Ds = null)
        {
            // Null id lists become empty lists, so the request always carries both assignment
            // lists.
            osI3Ds = osI3Ds ?? new List<int>();
            modelI3Ds = modelI3Ds ?? new List<int>();
            // SelectedDriver must be set here. Both AddVersion and SaveNewDriver ensure this
            // before calling.
            NewDriverVersion.DriverI3D = SelectedDriver.I3D;

            var versionResult = await _driverDepotService.SaveOrUpdateDriverDepotDriverVersion(new AssetManagementSaveOrUpdateDriverDepotDriverVersionRequest
            {
                DepotDriverVersionDTO = NewDriverVersion,
                AssingedModelI3Ds = modelI3Ds,
                AssignedOperatingSystemI3Ds = osI3Ds
            });

            if (versionResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveNewDriverVersion_EsIstFolgenderFehlerBeimSpeichernDerTreiberVersionAufgetreten01, Environment.NewLine, versionResult.Message));
                return;
            }

            // The returned version is added to the full list and the filter is rebuilt before
            // selecting it. Otherwise the selection would point at a version missing from
            // FilteredDriverVersions.
            AllDriverVersions.Add(versionResult.Data);
            SetFilteredVersions();
            SelectedDriverVersion = versionResult.Data;

            // Stores the type name as a depot type, then assigns the first type returned to the
            // new version. First throws if the service returns no data.
            var typResult = await _driverDepotService.SaveOrUpdateDriverDepotTypList(new List<Monitoring.DriverDepot.AssetManagementDriverDepotTypDTO>
            {
                new Monitoring.DriverDepot.AssetManagementDriverDepotTypDTO
                {
                     Name = typName
                }
            });

            if (typResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveNewDriverVersion_EsIstFolgenderFehlerBeimSpeichernDerTreiberGruppeAufgetreten01, Environment.NewLine, typResult.Message));
                return;
            }

            var assginTypResult = await _driverDepotService.AssignDriverDepotTypToVersion(new AssetManagementAssignDriverDepotTypToVersionRequest
            {
                TypI3D = typResult.Data.First().I3D,
                VersionI3D = SelectedDriverVersion.I3D
            });


            if (assginTypResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveNewDriverVersion_EsIstFolgenderFehlerBeimZuweisenDerTreiberGruppeAufgetreten01, Environment.NewLine, assginTypResult.Message));
                return;
            }

            // The new version becomes the driver's default. The driver is saved again to persist
            // that id.
            SelectedDriver.DefaultVersionI3D = SelectedDriverVersion.I3D;
            NotifyOfPropertyChange(() => IsDefaultVersion);

            var driverResult = await _driverDepotService.SaveOrUpdateDriverDepotDriver(SelectedDriver);

            if (driverResult.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveNewDriver_EsIstFolgenderFehlerBeimSpeichernDesTreibersAufgetreten01, Environment.NewLine, driverResult.Message));
            }
        }


        /// <summary>
        /// Stores the device's manufacturer and model as a depot model. On success, the returned
        /// I3D replaces _deviceModelDriverDepotI3D, or sets it to null when no data came back. On
        /// error the previous id is kept. Either way, IsSaveDeviceModel is reset so the add
        /// commands re-enable.
        /// </summary>
        private async Task SaveModel(string model, string manufacturer)
        {
            IsSaveDeviceModel = true;
            var result = await _driverDepotService.SaveDriverDepotModel(new Monitoring.DriverDepot.AssetManagementDriverDepotModelDTO
            {
                Manufacturer = manufacturer,
                Model = model
            });

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotUploadViewModel_SaveModel_EsIstFolgenderFehlerBeimImportierenDesModellsAufgetreten01, Environment.NewLine, result.Message));
                IsSaveDeviceModel = false;
                return;
            }

            IsSaveDeviceModel = false;

            _deviceModelDriverDepotI3D = result.Data?.I3D;

            CommandManager.InvalidateRequerySuggested();
        }

        public ICommand DeleteSelectedDriverCommand { get; private set; }
        public ICommand DeleteSelectedDriverVersionCommand { get; private set; }
        public ICommand AddNewDriverCommand { get; private set; }
        public ICommand AddVersionCommand { get; private set; }
        public ICommand SaveChangesCommand { get; private set; }
        public ICommand AddModelsCommand { get; private set; }
        public ICommand AddOperatingSystemsCommand { get; private set; }
        public ICommand RemoveSelectedDriverVersionModelCommand { get; private set; }
        public ICommand RemoveSelectedDriverVersionOperatingSystemCommand { get; private set; }
        public ICommand DeleteAllModelsCommand { get; private set; }
        public ICommand DeleteAllOperatingSystemsCommand { get; private set; }

        /// <summary>
        /// Loads the models assigned to one version. The collection is set to null first so the
        /// previous version's models cannot be saved under the new one.
        /// </summary>
        private async Task LoadDriverModels(int versionI3D)
        {
            IsLoadingModels = true;

            DriverVersionModels = null;
            var result = await _driverDepotService.GetDriverDepotModelByFilter(new Monitoring.DriverDepot.DriverDepotModelFilter
            {
                DriverVersionI3Ds = new List<int> { versionI3D }
            });

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadAllModels_EsIstFolgenderFehlerBeimLadenDerModelleAufgetreten01, Environment.NewLine, result.Message));
                IsLoadingModels = false;
                return;
            }

            // Discards a stale response. If version 5 is selected, then version 9, and the
            // response for 5 arrives later, the check 9 == 5 fails and the models of 9 are not
            // overwritten.
            if (SelectedDriverVersion?.I3D == versionI3D)
            {
                // Sorted by manufacturer, then model. Null data leaves the collection null, which
                // keeps CanSaveChanges false.
                DriverVersionModels = result.Data?.OrderBy(x => x.Manufacturer).ThenBy(x => x.Model).ToList() is { } list ? new BindableCollection<Monitoring.DriverDepot.AssetManagementDriverDepotModelDTO>(list) : null;
            }

            IsLoadingModels = false;
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Loads the operating systems assigned to one version, in the same way as
        /// LoadDriverModels.
        /// </summary>
        private async Task LoadDriverOperatingSystems(int versionI3D)
        {
            IsLoadingOperatingSystems = true;

            // Cleared before the request so the old version's operating systems are never shown or
            // saved under the newly selected version.
            DriverVersionOperatingSystems = null;
            var result = await _driverDepotService.GetDriverDepotOperatingSystemsByFilter(new Monitoring.DriverDepot.DriverDepotOperatingSystemFilter
            {
                DriverVersionI3Ds = new List<int> { versionI3D }
            });

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadAllOperatingSystems_EsIstFolgenderFehlerBeimLadenDerBetriebssystemeAufgetreten01, Environment.NewLine, result.Message));
                IsLoadingOperatingSystems = false;
                return;
            }

            // Applies the result only if the same version is still selected. The list is sorted by
            // name, then architecture.
            if (SelectedDriverVersion?.I3D == versionI3D)
            {
                DriverVersionOperatingSystems = result.Data?.OrderBy(x => x.Name).ThenBy(x => x.Architecture).ToList() is { } list ? new BindableCollection<Monitoring.DriverDepot.AssetManagementDriverDepotOperatingSystemDTO>(list) : null;
            }

            IsLoadingOperatingSystems = false;
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Fetches all versions of all drivers with an empty filter. On error, the previous
        /// AllDriverVersions stays in place.
        /// </summary>
        private async Task LoadDriverVersions()
        {
            var result = await _driverDepotService.GetDriverDepotDriverVersionsByFilter(new Monitoring.DriverDepot.DriverDepotDriverVersionFilter());

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotDownloadViewModel_LoadAllDriverVersions_EsIstFolgenderFehlerBeimLadenDerTreiberVersionenAufgetreten01, Environment.NewLine, result.Message));
                return;
            }

            // Assigning through the property rebuilds the filtered list and reselects the driver's
            // default version.
            AllDriverVersions = result.Data;
        }

        /// <summary>
        /// Fetches all drivers with an empty filter and refills the collection sorted by name. On
        /// error, the current entries stay untouched.
        /// </summary>
        private async Task LoadDrivers()
        {
            var result = await _driverDepotService.GetDriverDepotDriversByFilter(new Monitoring.DriverDepot.DriverDepotDriverFilter());

            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotDownloadViewModel_LoadDrivers_EsIstFolgenderFehlerBeimLadenDerTreiberAufgetreten01, Environment.NewLine, result.Message));

                return;
            }

            Drivers.Clear();
            Drivers.AddRange(result.Data?.OrderBy(x => x.Name));
        }

        /// <summary>
        /// Appends the device's operating systems into the shared list. Callers that reload must
        /// clear the list first, as Initialize(deviceI3D, ...) does.
        /// </summary>
        private async Task LoadOperatingSystems(int deviceI3D)
        {
            IsLoadingOs = true;

            var result = await _assetManagementServerService.GetAllAssetManagementOs(deviceI3D);

            if (result.IsError)
            {
                IsLoadingOs = false;
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotDownloadViewModel_LoadOperatingSystems_EsIstFolgenderFehlerBeimLadenDesBetriebssystemsAufgetreten01, Environment.NewLine, result.Message));
                return;
            }

            AssetManagementDeviceOs.AddRange(result.Data);
            IsLoadingOs = false;
            CommandManager.InvalidateRequerySuggested();

        }
    }
}
