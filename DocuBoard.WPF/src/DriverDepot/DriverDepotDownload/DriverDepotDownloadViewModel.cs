/*
 * Lets the user pick driver versions from a driver depot and save their packages into a folder
 * they choose. The constructor resolves its services, builds the save command and starts loading
 * categories. An Initialize overload then starts loading drivers, the device's operating systems,
 * versions matched to the device, and all versions. Every assignment of a driver or version list,
 * or of Filter, rebuilds FilteredDrivers, so the list fills in as the asynchronous loads finish in
 * any order. Four loading flags feed IsLoading, and Filter picks which version flag counts.
 */
namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotDownload
{
    using Caliburn.Micro;
    using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
    using Bradefen.Data.WebServices.Monitoring;
    using Contracts.Bradefen;
    using Contracts.Bradefen.DriverDepot;
    using DevExpress.Mvvm;
    using DocuBoard.Common.Helper;
    using DocuBoard.WPF.Views.DriverDepot.DriverDepotUpload.DriverDepotPackage;
    using Microsoft.VisualStudio.Threading;
    using Resources;
    using Zenvirix.MVVM.Util.Interfaces;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Input;

    public sealed class DriverDepotDownloadViewModel : Caliburn.Micro.Screen
    {
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IDriverDepotService _driverDepotService;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Raw service results; each property setter that writes one of these also calls
        /// SetFilteredDrivers.
        /// </summary>
        private List<AssetManagementDriverDepotDriverVersionDTO> _allDeviceVersions;
        private List<AssetManagementDriverDepotDriverDTO> _allDrivers;
        private List<AssetManagementDriverDepotDriverVersionDTO> _allVersions;
        /// <summary>
        /// Stays 0 unless the device overload of Initialize sets it, and that value is passed to
        /// the operating-system query either way.
        /// </summary>
        private int _deviceI3D;
        private string _deviceModel;
        private string _deviceModelManufacturer;
        private DriverDepotDownloadFilter _filter;
        private List<DriverDepotDriverViewModel> _filteredDrivers;
        private bool _isLoadingAllDriverVersions;
        private bool _isLoadingDeviceDriverVersions;
        private bool _isLoadingDrivers;
        private bool _isLoadingOs;
        private bool _withoutDevice;

        /// <summary>
        /// Services are resolved from the Caliburn.Micro IoC container, so the container must be
        /// configured before this view model is constructed.
        /// </summary>
        public DriverDepotDownloadViewModel()
        {
            _assetManagementServerService = IoC.Get<IAssetManagementServerService>();
            _driverDepotService = IoC.Get<IDriverDepotService>();
            _messageManager = IoC.Get<IMessageManager>();
            DisplayName = LocalizedStrings.DriverDepotDownloadViewModel_DriverDepotDownloadViewModel_TreiberHerunterladen;

            AssetManagementDeviceOs = new List<AssetManagementOSDTO>();
            SelectedDrivers = new List<object>();

            InitializeCommands();

            // Category loading starts here without being awaited and runs apart from Initialize,
            // so categories may arrive before or after the drivers.
            LoadDriverCategories().Forget();
        }

        private void InitializeCommands()
        {
            SaveDriverToCommand = new AsyncCommand(SaveDriverTo, CanSaveDriverTo);
        }

        /// <summary>
        /// Checks the guard again before opening the dialog, so an empty selection, or one where no
        /// row has a chosen version, never shows the folder browser.
        /// </summary>
        private async Task SaveDriverTo()
        {
            if (!CanSaveDriverTo()) return;

            var dialog = new FolderBrowserDialog();
            var result = dialog.ShowDialog();
            // Cancelling or closing the dialog ends the command with nothing saved.
            if (result != DialogResult.OK) return;

            // The cast requires every item in SelectedDrivers to be a DriverDepotDriverViewModel;
            // any other item throws InvalidCastException. Drivers without a chosen version are
            // skipped.
            var viewmodels = SelectedDrivers.Cast<DriverDepotDriverViewModel>()
                .Where(x => x.SelectedVersion != null);

            foreach (var driver in viewmodels)
            {
                // A version with no FileGuid has no package to fetch and is passed over without a
                // message.
                if (driver.SelectedVersion.FileGuid is not null)
                {
                    var packageViewModel = new DriverDepotPackageViewModel(_messageManager,
                        driver.SelectedVersion.FileGuid.Value,
                        driver.SelectedVersion.FileSize,
                        driver.SelectedVersion.FileUpdateDate);
                    // Packages are saved one after another, each awaited before the next starts.
                    // The category name is null when the driver had no matching category.
                    await packageViewModel.SavePackageTo(new object[] { driver.Category?.Name, driver.Name, driver.SelectedVersion.Name }, dialog.SelectedPath);

                    packageViewModel.Dispose();
                }
            }
        }

        /// <summary>
        /// True only when at least one selected row has a version chosen. For example, three
        /// selected rows with one SelectedVersion set give true; all three null give false.
        /// </summary>
        private bool CanSaveDriverTo()
        {
            if (SelectedDrivers.Count == 0) return false;

            // Check if no element has a version chosen
            if (SelectedDrivers.Cast<DriverDepotDriverViewModel>()
                .All(x => x.SelectedVersion == null)) return false;

            return true;
        }

        /// <summary>
        /// Filled by LoadDriverCategories. Assigning it raises no notification and does not rebuild
        /// FilteredDrivers, so rows only get categories in rebuilds that happen after the
        /// categories arrive.
        /// </summary>
        public List<AssetManagementDriverDepotDriverCategoryDTO> DriverCategories { get; set; }
        public ICommand SaveDriverToCommand { get; private set; }
        public List<AssetManagementDriverDepotDriverDTO> AllDrivers
        {
            get => _allDrivers;
            set
            {
                _allDrivers = value;
                NotifyOfPropertyChange(() => AllDrivers);
                SetFilteredDrivers();
            }
        }
        public List<AssetManagementDriverDepotDriverVersionDTO> AllDeviceVersions
        {
            get => _allDeviceVersions;
            set
            {
                _allDeviceVersions = value;
                NotifyOfPropertyChange(() => AllDeviceVersions);
                SetFilteredDrivers();
            }
        }
        public List<AssetManagementDriverDepotDriverVersionDTO> AllVersions
        {
            get => _allVersions;
            set
            {
                _allVersions = value;
                NotifyOfPropertyChange(() => AllVersions);
                SetFilteredDrivers();
            }
        }

        public List<DriverDepotDriverViewModel> FilteredDrivers
        {
            get => _filteredDrivers;
            set
            {
                _filteredDrivers = value;
                NotifyOfPropertyChange(() => FilteredDrivers);
            }
        }

        /// <summary>
        /// Holds the rows selected in the view as plain objects; SaveDriverTo and CanSaveDriverTo
        /// cast them to DriverDepotDriverViewModel.
        /// </summary>
        public List<object> SelectedDrivers { get; set; }


        /// <summary>
        /// The device's operating systems. LoadOperatingSystems appends to this list, and only the
        /// device overload of Initialize clears it. LoadDeviceDriverVersions reads it to build its
        /// filter.
        /// </summary>
        public List<AssetManagementOSDTO> AssetManagementDeviceOs { get; }

        /// <summary>
        /// Changing the filter rebuilds the list and notifies IsLoading again, because which
        /// version-loading flag counts depends on the filter.
        /// </summary>
        public DriverDepotDownloadFilter Filter
        {
            get => _filter;
            set
            {
                _filter = value;
                NotifyOfPropertyChange(() => Filter);
                SetFilteredDrivers();
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        /// <summary>
        /// Each loading flag setter also notifies IsLoading, so bindings on the combined flag
        /// update.
        /// </summary>
        public bool IsLoadingOs
        {
            get => _isLoadingOs;
            set
            {
                _isLoadingOs = value;
                NotifyOfPropertyChange(() => IsLoadingOs);
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        public bool IsLoadingAllDriverVersions
        {
            get => _isLoadingAllDriverVersions;
            set
            {
                _isLoadingAllDriverVersions = value;
                NotifyOfPropertyChange(() => IsLoadingAllDriverVersions);
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        public bool IsLoadingDeviceDriverVersions
        {
            get => _isLoadingDeviceDriverVersions;
            set
            {
                _isLoadingDeviceDriverVersions = value;
                NotifyOfPropertyChange(() => IsLoadingDeviceDriverVersions);
                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        public bool IsLoadingDrivers
        {
            get => _isLoadingDrivers;
            set
            {
                _isLoadingDrivers = value;
                NotifyOfPropertyChange(() => IsLoadingDrivers);
                NotifyOfPropertyChange(() => IsLoading);
            }
        }


        /// <summary>
        /// True while operating systems or drivers load, or while the version list for the active
        /// filter loads. For example, with Filter BasedOnDevice and only IsLoadingAllDriverVersions
        /// set, the result is false; any other Filter value ignores both version flags.
        /// </summary>
        public bool IsLoading => IsLoadingOs || (Filter switch
        {
            DriverDepotDownloadFilter.ShowAll => IsLoadingAllDriverVersions,
            DriverDepotDownloadFilter.BasedOnDevice => IsLoadingDeviceDriverVersions,
            _ => false
        }) || IsLoadingDrivers;

        /// <summary>
        /// Builds a new DriverDepotDriverViewModel for each driver, so every rebuild replaces the
        /// previous row objects. A row's category is the first DriverCategories entry whose I3D
        /// equals the driver's CategoryI3D, or null. For a Filter other than these two,
        /// FilteredDrivers is left unchanged.
        /// </summary>
        private void SetFilteredDrivers()
        {
            if (Filter == DriverDepotDownloadFilter.ShowAll)
            {
                // Does nothing until drivers have loaded. If drivers are loaded but AllVersions is
                // not, rows get null Versions; they are rebuilt once AllVersions is assigned.
                if (AllDrivers is null) return;
                FilteredDrivers = AllDrivers.Select(x => new DriverDepotDriverViewModel(x, DriverCategories?.FirstOrDefault(f => f.I3D == x.CategoryI3D))
                {
                    Versions = AllVersions?.Where(f => f.DriverI3D == x.I3D).ToList()
                }).ToList();
            }
            else if (Filter == DriverDepotDownloadFilter.BasedOnDevice)
            {
                // Needs both lists. For example, drivers 1, 2 and 3 with device versions only for
                // drivers 1 and 3 give two rows, each holding only its own device versions.
                if (AllDrivers is null || AllDeviceVersions is null) return;
                FilteredDrivers = AllDrivers.Where(x => AllDeviceVersions.Any(f => f.DriverI3D == x.I3D)).Select(x => new DriverDepotDriverViewModel(x, DriverCategories?.FirstOrDefault(f => f.I3D == x.CategoryI3D))
                {
                    Versions = AllDeviceVersions?.Where(f => f.DriverI3D == x.I3D).ToList()
                }).ToList();
            }
        }

        /// <summary>
        /// Stores model, manufacturer and id for the later queries and clears operating systems
        /// left from an earlier load. Filter keeps its current value on this path.
        /// </summary>
        public void Initialize(int deviceI3D, string model, string manufacturer)
        {
            _deviceModel = model;
            _deviceModelManufacturer = manufacturer;
            _deviceI3D = deviceI3D;
            AssetManagementDeviceOs.Clear();

            Initialize(false);
        }

        public bool WithoutDevice
        {
            get => _withoutDevice;
            set
            {
                _withoutDevice = value;
                NotifyOfPropertyChange(() => WithoutDevice);
            }
        }

        /// <summary>
        /// Only the path without a device forces Filter to ShowAll; loading then runs in the
        /// background.
        /// </summary>
        public void Initialize(bool withoutDevice = true)
        {
            WithoutDevice = withoutDevice;
            if (withoutDevice)
            {
                Filter = DriverDepotDownloadFilter.ShowAll;
            }

            LoadData().Forget();
        }

        /// <summary>
        /// Drivers load alongside the other steps. Operating systems must finish before the device
        /// versions, because LoadDeviceDriverVersions builds its filter from
        /// AssetManagementDeviceOs. All versions are requested last and not awaited. A failing step
        /// shows its message and returns normally, so the next step still runs.
        /// </summary>
        private async Task LoadData()
        {
            LoadDrivers().Forget();
            await LoadOperatingSystems(_deviceI3D);
            await LoadDeviceDriverVersions();
            LoadAllDriverVersions().Forget();
        }

        private async Task LoadDriverCategories()
        {
            // Sends an empty category filter. On error a message is shown and DriverCategories
            // keeps its current value.
            var driverCategoriesResult = await _driverDepotService.GetDriverDepotDriverCategoriesByFilter(
                new DriverDepotDriverCategoryFilter());

            if (driverCategoriesResult.IsError)
            {
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DriverDepotDownloadViewModel_LoadDriverCategories_EsIstFolgenderFehlerBeimLadenDerTreiberKategorienAufgetreten01,
                        System.Environment.NewLine, driverCategoriesResult.Message), LocalizedStrings.MessageBoxWarning,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            DriverCategories = driverCategoriesResult.Data;
        }

        private async Task LoadOperatingSystems(int deviceI3D)
        {
            IsLoadingOs = true;
            var operatingSystemsResult = await _assetManagementServerService.GetAllAssetManagementOs(deviceI3D);
            // On error the flag is reset before the message box, and AssetManagementDeviceOs is
            // left as it was. LoadDeviceDriverVersions then sends no operating-system filter.
            if (operatingSystemsResult.IsError)
            {
                IsLoadingOs = false;
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DriverDepotDownloadViewModel_LoadOperatingSystems_EsIstFolgenderFehlerBeimLadenDesBetriebssystemsAufgetreten01,
                        System.Environment.NewLine, operatingSystemsResult.Message), LocalizedStrings.MessageBoxWarning,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            AssetManagementDeviceOs.AddRange(operatingSystemsResult.Data);
            IsLoadingOs = false;
        }

        private async Task LoadAllDriverVersions()
        {
            IsLoadingAllDriverVersions = true;
            // Sets FileGuidIsNull to false and adds no model or operating-system constraints,
            // unlike LoadDeviceDriverVersions.
            var driverVersionsResult = await _driverDepotService.GetDriverDepotDriverVersionsByFilter(
                new DriverDepotDriverVersionFilter { FileGuidIsNull = false });

            if (driverVersionsResult.IsError)
            {
                _messageManager.ShowError(string.Format(
                        LocalizedStrings
                            .DriverDepotDownloadViewModel_LoadAllDriverVersions_EsIstFolgenderFehlerBeimLadenDerTreiberVersionenAufgetreten01,
                        System.Environment.NewLine, driverVersionsResult.Message), LocalizedStrings.MessageBoxWarning,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                IsLoadingAllDriverVersions = false;
                return;
            }

            // Assigning through the property rebuilds FilteredDrivers before the loading flag is
            // cleared.
            AllVersions = driverVersionsResult.Data;
            IsLoadingAllDriverVersions = false;
        }

        private async Task LoadDeviceDriverVersions()
        {
            IsLoadingDeviceDriverVersions = true;
            var filter = new DriverDepotDriverVersionFilter { FileGuidIsNull = false };
            // The model filter is added only for a non-blank model, and the operating-system
            // filter only when systems were found. With neither, the request is the same as in
            // LoadAllDriverVersions.
            if (!string.IsNullOrWhiteSpace(_deviceModel))
            {
                filter.AssignedWithMatchedModels = new List<DriverDepotModelFilter>
                {
                    new() { Manufacturer = _deviceModelManufacturer, Model = _deviceModel }
                };
            }

            if (AssetManagementDeviceOs.Count > 0)
            {
                // A single filter entry holds every device operating system, mapping ReportedOS to
                // Name and OSArchitecture to Architecture. For example, two reported systems give
                // one entry with two items.
                filter.AssignedWithMatchedOperatingSystems =
                    new List<DriverDepotOperatingSystemFilter>(new List<DriverDepotOperatingSystemFilter>
                    {
                        new()
                        {
                            OperatingSystems = AssetManagementDeviceOs.Select(x => new AssetManagementDriverDepotFilterOperatingSystemDTO
                            {
                                Name = x.ReportedOS,
                                Architecture = x.OSArchitecture
                            }).ToList()
                        }
                    });
            }

            var driverVersionsResult = await _driverDepotService.GetDriverDepotDriverVersionsByFilter(filter);

            if (driverVersionsResult.IsError)
            {
                IsLoadingDeviceDriverVersions = false;
                // Reuses the error text of LoadAllDriverVersions.
                _messageManager.ShowError(string.Format(
                        LocalizedStrings
                            .DriverDepotDownloadViewModel_LoadAllDriverVersions_EsIstFolgenderFehlerBeimLadenDerTreiberVersionenAufgetreten01,
                        System.Environment.NewLine, driverVersionsResult.Message), LocalizedStrings.MessageBoxWarning,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            AllDeviceVersions = driverVersionsResult.Data;
            IsLoadingDeviceDriverVersions = false;
        }

        private async Task LoadDrivers()
        {
            IsLoadingDrivers = true;
            // Requests drivers with an empty filter. On error the flag is reset and AllDrivers
            // keeps its current value, so SetFilteredDrivers keeps returning early if no drivers
            // had loaded.
            var driversResult =
                await _driverDepotService.GetDriverDepotDriversByFilter(new DriverDepotDriverFilter());

            if (driversResult.IsError)
            {
                IsLoadingDrivers = false;
                _messageManager.ShowError(
                    string.Format(
                        LocalizedStrings
                            .DriverDepotDownloadViewModel_LoadDrivers_EsIstFolgenderFehlerBeimLadenDerTreiberAufgetreten01,
                        System.Environment.NewLine, driversResult.Message), LocalizedStrings.MessageBoxWarning,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Assigning rebuilds FilteredDrivers from whatever versions have arrived by then.
            AllDrivers = driversResult.Data;
            IsLoadingDrivers = false;
        }
    }
}
