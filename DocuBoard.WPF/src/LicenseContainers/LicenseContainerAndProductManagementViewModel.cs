/*
 * Drives a licence management screen for one customer at a time. It lists customers, loads that
 * customer's inventoried applications and operating systems into a grouped grid, and builds a tree
 * of licence containers, their products and the software assigned to each product. Choosing a
 * customer clears the grid and tree and reloads them through LoadCustomerContainers, which is also
 * the last step of every Save. Removals are only recorded in the three Deleted lists and additions
 * change the tree items, and Save then sends the deletions first and the saves of the whole tree
 * after them. Assignment links grid rows to products by expanding each row back to the per-device
 * records kept in _backgroundApplications and _backgroundOs, so those records come from the same
 * load as the grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.License;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.License;
using DocuBoard.WPF.Views.LicenseContainers.Container;
using DocuBoard.WPF.Views.LicenseContainers.ContainerHelp;
using DocuBoard.WPF.Views.LicenseContainers.Entities;
using DocuBoard.WPF.Views.LicenseContainers.Product;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.License;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.LicenseContainers
{
    /// <summary>
    /// Screen supplies DisplayName and the Set and NotifyOfPropertyChange helpers that every
    /// bindable property here uses to raise change notifications.
    /// </summary>
    public class LicenseContainerAndProductManagementViewModel : Screen
    {
        /// <summary>
        /// _licenseService handles all container, product and licence software reads, deletes and
        /// saves; customers and inventory data come from services resolved through IoC at call time
        /// instead.
        /// </summary>
        private readonly IAssetManagementLicenseService _licenseService;
        /// <summary>
        /// Shows the load and save errors of this class; the OS load error goes through an
        /// IoC-resolved message manager instead.
        /// </summary>
        private readonly IMessageManager _messageManager;
        private ObservableCollection<LicenseContainerBaseGridItem> _applications;
        /// <summary>
        /// Ungrouped per-device application records of the last load; grid rows only carry the
        /// grouping key, so AssignSoftware filters this list to find the installations behind a
        /// row.
        /// </summary>
        private List<AssetManagementApplicationDTO> _backgroundApplications;
        /// <summary>
        /// OS records of the last load, narrowed to the selected customer's devices; it is only
        /// reassigned when the OS request succeeds.
        /// </summary>
        private List<AssetManagementOSDTO> _backgroundOs;
        private ObservableCollection<LicenseContainerTreeItemViewModel> _containerTreeItems;
        private bool _customerHasNoContainers;
        private ObservableCollection<CustomerPreviewDTO> _customers;
        /// <summary>
        /// Refilled from scratch on every load with the selected customer's devices.
        /// </summary>
        private List<AssetManagementDeviceDTO> _devices;
        private bool _isLoading;
        private IList<LicenseContainerBaseGridItem> _selectedApplications;
        private CustomerPreviewDTO _selectedCustomer;
        private IList<TreeItemViewModel> _selectedTreeItems;

        public LicenseContainerAndProductManagementViewModel(IMessageManager messageManager,
            IAssetManagementLicenseService licenseService)
        {
            DisplayName = LocalizedStrings.LicenseContainerAndProductManagementViewModel_LizenzcontainerVerwaltung;
            _messageManager = messageManager;
            _licenseService = licenseService;
            // Starting with empty selections lets IsContainerSelected, IsProductSelected and
            // IsSoftwareSelected call Any before any selection is set; with null they would throw.
            SelectedApplications = new List<LicenseContainerBaseGridItem>();
            SelectedTreeItems = new List<TreeItemViewModel>();

            // Pending removals collect here until Save sends them; the properties are get-only, so
            // the same lists are reused and Save empties them with Clear.
            DeletedContainers = new List<LicenseContainerTreeItemViewModel>();
            DeletedProducts = new List<LicenseProductTreeItemViewModel>();
            DeletedSoftware = new List<LicenseSoftwareTreeItemViewModel>();

            InitCommands();
        }

        /// <summary>
        /// All commands are created once in InitCommands; nothing in this class replaces them
        /// afterwards.
        /// </summary>
        public ICommand SaveCommand { get; set; }
        public ICommand SummaryCommand { get; set; }
        public ICommand HelpCommand { get; set; }
        public ICommand AddContainerCommand { get; set; }
        public ICommand EditContainerCommand { get; set; }
        public ICommand DeleteContainerCommand { get; set; }
        public ICommand AddProductCommand { get; set; }
        public ICommand EditProductCommand { get; set; }
        public ICommand DeleteProductCommand { get; set; }
        public ICommand DeleteSoftwareCommand { get; set; }
        public ICommand AssignSoftwareCommand { get; set; }

        /// <summary>
        /// Top level of the tree: each container item holds product items as Children and each
        /// product holds software items, which Save and the Remove methods rely on when they cast
        /// Children to those types.
        /// </summary>
        public ObservableCollection<LicenseContainerTreeItemViewModel> ContainerTreeItems
        {
            get { return _containerTreeItems; }
            set { Set(ref _containerTreeItems, value); }
        }

        /// <summary>
        /// May mix containers, products and software items; each command and predicate picks out
        /// only the items of its own type.
        /// </summary>
        public IList<TreeItemViewModel> SelectedTreeItems
        {
            get { return _selectedTreeItems; }
            set { Set(ref _selectedTreeItems, value); }
        }

        public ObservableCollection<CustomerPreviewDTO> Customers
        {
            get { return _customers; }
            set { Set(ref _customers, value); }
        }

        public CustomerPreviewDTO SelectedCustomer
        {
            get { return _selectedCustomer; }
            set
            {
                // Reselecting the current customer must not trigger a reload, which would throw
                // away unsaved tree edits.
                if (Equals(value, _selectedCustomer))
                {
                    return;
                }

                // The field is set before the reload starts because LoadCustomerContainers reads
                // SelectedCustomer for every request it makes.
                _selectedCustomer = value;

                Applications = new ObservableCollection<LicenseContainerBaseGridItem>();
                ContainerTreeItems = new ObservableCollection<LicenseContainerTreeItemViewModel>();

                // Loading runs in the background so the setter returns at once; the grid and tree
                // are emptied first so the previous customer's data is never shown while the new
                // one loads.
                Task.Run(async () => { await LoadCustomerContainers(); });

                // Raised by hand because this setter assigns the field directly instead of going
                // through Set.
                NotifyOfPropertyChange(() => SelectedCustomer);
            }
        }

        /// <summary>
        /// Holds grouped application rows followed by grouped OS rows; it is replaced as a whole on
        /// each load rather than edited in place.
        /// </summary>
        public ObservableCollection<LicenseContainerBaseGridItem> Applications
        {
            get { return _applications; }
            set { Set(ref _applications, value); }
        }

        /// <summary>
        /// May hold both row kinds at once; AssignSoftware handles each kind in its own loop.
        /// </summary>
        public IList<LicenseContainerBaseGridItem> SelectedApplications
        {
            get { return _selectedApplications; }
            set { Set(ref _selectedApplications, value); }
        }

        /// <summary>
        /// True from the start of LoadCustomerContainers until it finishes or stops early at a
        /// container, product or software error.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value); }
        }

        /// <summary>
        /// Only updated once the container request succeeds; a failed container request leaves it
        /// at its previous value.
        /// </summary>
        public bool CustomerHasNoContainers
        {
            get { return _customerHasNoContainers; }
            set { Set(ref _customerHasNoContainers, value); }
        }

        /// <summary>
        /// Removed nodes waiting for Save; their ids feed the delete requests, and
        /// DeletedContainers also supplies the product ids of the removed containers' children.
        /// </summary>
        private List<LicenseContainerTreeItemViewModel> DeletedContainers { get; }
        private List<LicenseProductTreeItemViewModel> DeletedProducts { get; }
        private List<LicenseSoftwareTreeItemViewModel> DeletedSoftware { get; }

        private void InitCommands()
        {
            // Save, Summary and AddContainer need a customer; HelpCommand has no predicate, and it
            // can still reach AddContainer, which checks for a customer itself.
            SaveCommand = new AsyncCommand(Save, IsCustomerSelected);
            SummaryCommand = new AsyncCommand(Summary, IsCustomerSelected);
            HelpCommand = new AsyncCommand(ShowHelp);

            AddContainerCommand = new AsyncCommand(AddContainer, IsCustomerSelected);
            // EditContainer and RemoveContainer return void, so they use DelegateCommand; both
            // need a container node in the selection, as AddProduct does.
            EditContainerCommand = new DelegateCommand(EditContainer, IsContainerSelected);
            DeleteContainerCommand = new DelegateCommand(RemoveContainer, IsContainerSelected);

            AddProductCommand = new AsyncCommand(AddProduct, IsContainerSelected);
            EditProductCommand = new AsyncCommand(EditProduct, IsProductSelected);
            DeleteProductCommand = new DelegateCommand(RemoveProduct, IsProductSelected);

            DeleteSoftwareCommand = new DelegateCommand(RemoveSoftware, IsSoftwareSelected);

            AssignSoftwareCommand = new DelegateCommand(AssignSoftware, CanAssign);
        }

        /// <summary>
        /// Fills Customers and selects the first entry; until it runs, Customers, Applications and
        /// ContainerTreeItems are null.
        /// </summary>
        public async Task Initialize()
        {
            Result<List<CustomerPreviewDTO>> customers = await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys(string.Empty);
            // Only customers with Status 1 are offered, sorted by name.
            Customers = new ObservableCollection<CustomerPreviewDTO>(customers.Data.Where(x => x.Status == 1)
                .OrderBy(x => x.Name));

            // Setting SelectedCustomer already starts a background load; the awaited load below
            // runs a second one so Initialize only completes after data is present.
            SelectedCustomer = Customers.FirstOrDefault();

            // With no customers, FirstOrDefault gives null and the setter returns early because
            // null equals the current null, so no load starts and the grid and tree stay null.
            if (SelectedCustomer == null)
            {
                return;
            }

            await LoadCustomerContainers();
        }

        /// <summary>
        /// Rebuilds grid and tree for SelectedCustomer from up to six service requests in a fixed
        /// order: inventoried applications, the OS list, the customer's devices, then containers,
        /// products and software.
        /// </summary>
        private async Task LoadCustomerContainers()
        {
            // The method then leaves all state unchanged, IsLoading included.
            if (SelectedCustomer == null)
            {
                return;
            }

            IsLoading = true;

            Result<List<AssetManagementApplicationDTO>> applications =
                await IoC.Get<IAssetManagementServerService>().GetAssetManagementApplicationByCustomerId(SelectedCustomer.I3D);

            // An error is shown but loading continues, so applications.Data is still read below.
            if (applications.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.LoadCustomerContainers_EsIstFolgenderFehlerBeimLadenDerInventarisiertenSoftwareAufgetreten01, Environment.NewLine, applications.Message));
            }

            _backgroundApplications = applications.Data.ToList();
            // The grid shows one row per distinct Publisher, DisplayName and Version; e.g. three
            // devices reporting the same editor and version give a single row. The per-device
            // records stay in _backgroundApplications so an assignment can expand back to them.
            List<LicenseContainerBaseGridItem> applicationsList = new List<LicenseContainerBaseGridItem>(applications.Data.GroupBy(x => new
                    {
                        x.Publisher,
                        x.DisplayName,
                        x.Version
                    })
                .Select(x => new LicenseContainerSoftwareGridItem(new AssetManagementApplicationDTO
                {
                    DisplayName = x.Key.DisplayName,
                    Version = x.Key.Version,
                    Publisher = x.Key.Publisher
                }))
                .ToList());

            // The OS list carries no customer filter; it is only narrowed after the device request
            // below has returned.
            Result<List<AssetManagementOSDTO>> os = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementOsList();

            // The list is replaced rather than appended to, so devices of the previous customer do
            // not remain.
            _devices = new List<AssetManagementDeviceDTO>();

            Result<List<AssetManagementDeviceDTO>> devices = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementDeviceByCustomer(new GetAssetManagementDeviceByIdentifierRequest()
            {
                CustomerI3D = SelectedCustomer.I3D,
                SortOrderColumn = string.Empty,
                SearchValue = string.Empty,
                TpmModuleOnly = false
            });

            if (devices.IsError)
            {
                _messageManager.ShowError(devices.Message);
            }

            _devices.AddRange(devices.Data);

            // ReSharper disable once PossibleNullReferenceException
            if (os.IsError)
            {
                // The grid then holds application rows only, since the OS grouping below is
                // skipped.
                IoC.Get<IMessageManager>().ShowError(LocalizedStrings.LoadCustomerContainers_OSLoadingError + Environment.NewLine + os.Message);
            }
            else
            {
                // Only OS records whose DeviceI3D belongs to one of this customer's devices are
                // kept, since the OS list is fetched for all customers.
                _backgroundOs = os.Data.Where(x => devices.Data.Any(y => y.I3D == x.DeviceI3D)).ToList();

                // Operating systems are grouped the same way as applications and appended after
                // them, so one grid holds both row kinds.
                foreach (LicenseContainerOSGridItem application in _backgroundOs.GroupBy(x => new
                {
                    x.Publisher,
                    x.ReportedOS,
                    x.Version
                }).Select(x => new LicenseContainerOSGridItem(new AssetManagementOSDTO
                {
                    ReportedOS = x.Key.ReportedOS,
                    Version = x.Key.Version,
                    Publisher = x.Key.Publisher
                })).ToList())
                {
                    applicationsList.Add(application);
                }
            }

            // The grid is assigned before any licence request, so it is filled even when a later
            // container, product or software request fails and the method returns early.
            Applications = new ObservableCollection<LicenseContainerBaseGridItem>(applicationsList);

            Result<List<AssetManagementLicenseContainerDTO>> containers =
                await _licenseService.GetAssetManagementLicenseContainerByFilter(
                    new AssetManagementLicenseContainerFilter { CustomerI3Ds = new List<int> { SelectedCustomer.I3D } });

            // A failed container request returns before the tree is built, leaving
            // ContainerTreeItems as it was when this method began.
            if (containers.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.LoadCustomerContainers_EsIstFolgenderFehlerBeimLadenDerContainerAufgetreten01, Environment.NewLine, containers.Message));
                IsLoading = false;
                return;
            }

            // With no containers the tree stays empty and the placeholder flag is set; products
            // and software are not requested.
            if (containers.Data.Count == 0)
            {
                CustomerHasNoContainers = true;
                IsLoading = false;
                return;
            }

            // Reset explicitly because the flag otherwise carries over from the previous customer
            // or load.
            CustomerHasNoContainers = false;

            // Products of all containers come back in one request and are split per container
            // below by ContainerI3D; e.g. containers 5 and 8 give ContainerI3Ds [5, 8].
            Result<List<AssetManagementLicenseProductDTO>> products =
                await _licenseService.GetAssetManagementLicenseProductByFilter(
                    new AssetManagementLicenseProductFilter
                    { ContainerI3Ds = containers.Data.Select(x => x.I3D).ToList() });

            // Like a container error, a product error returns before the tree is built, so the
            // tree is left unchanged.
            if (products.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.LicenseContainerAndProductManagementViewModel_LoadCustomerContainers_EsIstFolgenderFehlerBeimLadenDerProdukteAufgetreten01, Environment.NewLine, products.Message));
                IsLoading = false;
                return;
            }

            // Starting from an empty list lets containers be initialised with a non-null software
            // list even when no product exists.
            List<AssetManagementLicenseSoftwareDTO> soft = new List<AssetManagementLicenseSoftwareDTO>();

            // Software is only requested when products exist, because an empty product filter has
            // nothing to match.
            if (products.Data.Count > 0)
            {
                Result<List<AssetManagementLicenseSoftwareDTO>> software =
                    await _licenseService.GetAssetManagementLicenseSoftwareByFilter(
                        new AssetManagementLicenseSoftwareFilter { ProductI3Ds = products.Data.Select(x => x.I3D).ToList() });

                if (software.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.LicenseContainerAndProductManagementViewModel_LoadCustomerContainers_EsIstFolgenderFehlerBeimLadenDerSoftwareAufgetreten01, Environment.NewLine, software.Message));
                    IsLoading = false;
                    return;
                }

                soft = software.Data;
            }

            List<LicenseContainerTreeItemViewModel> containerTreeItems = new List<LicenseContainerTreeItemViewModel>();

            foreach (AssetManagementLicenseContainerDTO container in containers.Data)
            {
                // Each container gets a fresh tree item from IoC, so a reload never reuses nodes
                // of the previous tree.
                LicenseContainerTreeItemViewModel vm = IoC.Get<LicenseContainerTreeItemViewModel>();
                // Every container receives the full software list; picking the entries for its own
                // products is left to the tree item.
                vm.Initialize(container, products.Data.Where(x => x.ContainerI3D == container.I3D).ToList(), soft);
                containerTreeItems.Add(vm);
            }

            // Containers are ordered by name on each load, so items added in the session move into
            // order after a save.
            ContainerTreeItems = new ObservableCollection<LicenseContainerTreeItemViewModel>(containerTreeItems.OrderBy(x => x.Container.Name));

            IsLoading = false;
        }

        /// <summary>
        /// Deletions run before saves, and the deleted lists are cleared afterwards, so each
        /// removal is sent once. The whole tree is then reloaded from the service, which drops any
        /// unsaved state.
        /// </summary>
        private async Task Save()
        {
            // The ids are collected before any request so that one list drives both the product
            // delete and the lookup of software to delete.
            List<int> toDeleteProducts = new List<int>();
            toDeleteProducts.AddRange(DeletedProducts.Select(x => x.Product.I3D).ToList());
            // Products of a deleted container are deleted with it; ids of 0 or less belong to
            // products never saved and are skipped.
            toDeleteProducts.AddRange(DeletedContainers.SelectMany(x => x.Children
                .Select(y => ((LicenseProductTreeItemViewModel)y).Product.I3D))
                .Where(x => x > 0).ToList());

            // Containers are deleted before their products in one batch call; a failed delete
            // shows an error and Save carries on with the next step.
            Result deleteContainers =
                await _licenseService.DeleteAssetManagementLicenseContainer(DeletedContainers.Select(x => x.Container.I3D).ToList());

            if (deleteContainers.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.Save_FolgenderFehlerIstBeimLöschenDerContainerAufgetreten01, Environment.NewLine, deleteContainers.Message));
            }

            // One list holds both directly removed products and those inside removed containers;
            // e.g. removing product 12 and a container with saved products 20 and 21 sends [12,
            // 20, 21].
            Result deleteProducts = await _licenseService.DeleteAssetManagementLicenseProduct(toDeleteProducts);

            if (deleteProducts.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.Save_FolgenderFehlerIstBeimLöschenDerProdukteAufgetreten01, Environment.NewLine, deleteProducts.Message));
            }

            // Software still linked to the deleted products is looked up so it can be deleted
            // alongside them.
            Result<List<AssetManagementLicenseSoftwareDTO>> software =
                await _licenseService.GetAssetManagementLicenseSoftwareByFilter(
                    new AssetManagementLicenseSoftwareFilter
                    { ProductI3Ds = toDeleteProducts });

            if (software.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.SoftwareUninstallationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerSoftwareAufgetreten01, Environment.NewLine, software.Message));
            }

            // Software removed by hand and software found under deleted products go into one
            // delete call; an item removed by hand and then also covered by its product's deletion
            // appears in both parts.
            List<int> toDeleteSoftware = new List<int>();
            toDeleteSoftware.AddRange(DeletedSoftware.Select(x => x.Software.I3D)
                .ToList());
            toDeleteSoftware.AddRange(software.Data.Select(x => x.I3D).ToList());

            Result deleteSoftware =
                await _licenseService.DeleteAssetManagementLicenseSoftware(toDeleteSoftware);

            if (deleteSoftware.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.LicenseContainerAndProductManagementViewModel_Save_FolgenderFehlerIstBeimLöschenDerSoftwareAufgetreten01, Environment.NewLine, deleteSoftware.Message));
            }

            DeletedContainers.Clear();
            DeletedProducts.Clear();
            DeletedSoftware.Clear();

            // Flattens the current tree into every product under every container, then every
            // software item under those products; the casts assume that two-level child layout.
            List<LicenseProductTreeItemViewModel> toSaveProducts = ContainerTreeItems.SelectMany(x => x.Children)
                .Cast<LicenseProductTreeItemViewModel>()
                .ToList();

            List<LicenseSoftwareTreeItemViewModel> toSaveSoftware = toSaveProducts.SelectMany(x => x.Children)
                .Cast<LicenseSoftwareTreeItemViewModel>()
                .ToList();

            // Every remaining container is sent, changed or not, so the save writes the whole tree
            // rather than only the edits.
            Result<List<AssetManagementLicenseContainerDTO>> saveContainers =
                await _licenseService.SaveOrUpdateAssetManagementLicenseContainer(
                    ContainerTreeItems.Select(x => x.Container).ToList());

            if (saveContainers.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.LicenseContainerAndProductManagementViewModel_Save_FolgenderFehlerIstBeimSpeichernDerContainerAufgetreten01, Environment.NewLine, saveContainers.Message));
            }

            // UsedLicenseCount is recomputed from the number of software children right before
            // saving, so it always matches the tree.
            foreach (LicenseProductTreeItemViewModel pro in toSaveProducts)
            {
                pro.Product.UsedLicenseCount = pro.Children.Count;
            }

            // E.g. a product with three software children is saved with UsedLicenseCount 3,
            // whatever value it held before.
            Result<List<AssetManagementLicenseProductDTO>> saveProducts =
                await _licenseService.SaveOrUpdateAssetManagementLicenseProduct(
                    toSaveProducts.Select(x => x.Product).ToList());

            if (saveProducts.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.LicenseContainerAndProductManagementViewModel_Save_FolgenderFehlerIstBeimSpeichernDerProdukteAufgetreten01, Environment.NewLine, saveProducts.Message));
            }

            Result<List<AssetManagementLicenseSoftwareDTO>> saveSoftware =
                await _licenseService.SaveOrUpdateAssetManagementLicenseSoftware(
                    toSaveSoftware.Select(x => x.Software).ToList());

            if (saveSoftware.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.LicenseContainerAndProductManagementViewModel_Save_FolgenderFehlerIstBeimSpeichernDerSoftwareAufgetreten01, Environment.NewLine, saveSoftware.Message));
            }

            // The reload runs even when some of the saves above failed, so the tree then shows
            // what the service returns.
            await LoadCustomerContainers();
        }

        /// <summary>
        /// The summary is built from stored data, so current edits are saved first.
        /// </summary>
        private async Task Summary()
        {
            await Save();

            LicenseProductSummaryViewModel viewModel = IoC.Get<LicenseProductSummaryViewModel>();
            // The summary receives the ids of the containers present after the reload, together
            // with the selected customer.
            await viewModel.Initialize(ContainerTreeItems.Select(x => x.Container.I3D)
                .ToList(), SelectedCustomer);
            WindowSettings windowSettings = WindowSettings.WithSize(600, 400, 200, 100);
            await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: windowSettings);
        }

        private async Task ShowHelp()
        {
            LicenseContainerHelpViewModel viewModel = IoC.Get<LicenseContainerHelpViewModel>();
            WindowSettings windowSettings = WindowSettings.WithSize(820, 320, 200, 100);
            // Only a true result counts; closing the dialog with false or null ends here.
            bool? result = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: windowSettings);

            // Confirming the help dialog leads straight into creating a container.
            if (result == true)
            {
                await AddContainer();
            }
        }

        private async Task AddProduct()
        {
            // Only the first selected container is used, even when several are selected.
            LicenseContainerTreeItemViewModel container = SelectedTreeItems.FirstOrDefault(x => x is LicenseContainerTreeItemViewModel) as LicenseContainerTreeItemViewModel;

            if (container == null)
            {
                return;
            }

            // The product records its container only through ContainerI3D, taken from the
            // container DTO at this moment.
            AssetManagementLicenseProductDTO product = new AssetManagementLicenseProductDTO
            {
                ContainerI3D = container.Container.I3D
            };

            LicenseProductDetailManagementViewModel viewModel = IoC.Get<LicenseProductDetailManagementViewModel>();
            await viewModel.Initialize(product, container.Container.Name);

            WindowSettings windowSettings = WindowSettings.WithSize(600, 400, 200, 100);
            bool? success = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: windowSettings);

            if (success != true)
            {
                return;
            }

            // On confirmation the node is added under the container with no software and is
            // selected; nothing is sent until Save.
            LicenseProductTreeItemViewModel newTreeItem = IoC.Get<LicenseProductTreeItemViewModel>();
            newTreeItem.Initialize(viewModel.Product, new List<AssetManagementLicenseSoftwareDTO>());
            container.Children.Add(newTreeItem);
            newTreeItem.IsSelected = true;
        }

        private async Task EditProduct()
        {
            // Only the first selected product is edited, even when several are selected.
            LicenseProductTreeItemViewModel treeItem = SelectedTreeItems.FirstOrDefault(x => x is LicenseProductTreeItemViewModel) as LicenseProductTreeItemViewModel;

            if (treeItem == null)
            {
                return;
            }

            LicenseProductDetailManagementViewModel viewModel = IoC.Get<LicenseProductDetailManagementViewModel>();
            // Parent is cast to a container to pass its name; the null-conditional passes null as
            // the name when the product has no parent.
            await viewModel.Initialize(treeItem.Product, ((LicenseContainerTreeItemViewModel)treeItem.Parent)?.Container.Name);
            WindowSettings windowSettings = WindowSettings.WithSize(600, 400, 200, 100);
            bool? success = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: windowSettings);

            if (success == true)
            {
                // The product node is reinitialised with an empty software list after editing.
                treeItem.Initialize(viewModel.Product, new List<AssetManagementLicenseSoftwareDTO>());
            }
        }

        private async Task AddContainer()
        {
            if (SelectedCustomer == null)
            {
                return;
            }

            // New containers start in the SoftwareLicense category and belong to the selected
            // customer.
            AssetManagementLicenseContainerDTO container = new AssetManagementLicenseContainerDTO()
            {
                CustomerI3D = SelectedCustomer.I3D,
                Category = AssetManagementLicenseContainerCategory.SoftwareLicense
            };

            LicenseContainerDetailManagementViewModel viewModel =
                IoC.Get<LicenseContainerDetailManagementViewModel>();
            viewModel.Initialize(container);

            WindowSettings windowSettings = WindowSettings.WithSize(600, 400, 200, 100);
            bool? success = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: windowSettings);

            if (success != true)
            {
                return;
            }

            // The confirmed container is added as an empty node with no products and no software.
            LicenseContainerTreeItemViewModel newTreeItem = IoC.Get<LicenseContainerTreeItemViewModel>();
            newTreeItem.Initialize(viewModel.Container, new List<AssetManagementLicenseProductDTO>(),
                new List<AssetManagementLicenseSoftwareDTO>());

            // ContainerTreeItems may be null if no load has finished yet, so it is created on
            // demand.
            if (ContainerTreeItems == null)
            {
                ContainerTreeItems = new ObservableCollection<LicenseContainerTreeItemViewModel>();
            }

            ContainerTreeItems.Add(newTreeItem);
            newTreeItem.IsSelected = true;
        }

        private void EditContainer()
        {
            // Only the first selected container is opened.
            LicenseContainerTreeItemViewModel treeItem = SelectedTreeItems.FirstOrDefault(x => x is LicenseContainerTreeItemViewModel) as LicenseContainerTreeItemViewModel;

            if (treeItem == null)
            {
                return;
            }

            LicenseContainerDetailManagementViewModel viewModel =
                IoC.Get<LicenseContainerDetailManagementViewModel>();
            viewModel.Initialize(treeItem.Container);

            WindowSettings windowSettings = WindowSettings.WithSize(600, 400, 200, 100);
            // The dialog is not awaited; the container DTO is edited in place by the dialog.
            IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: windowSettings);
        }

        private void AssignSoftware()
        {
            // Every selected product receives the chosen rows; e.g. two products and one row
            // backed by three installations get three new children each, six in all.
            foreach (LicenseProductTreeItemViewModel treeItem in SelectedTreeItems.Where(x => x is LicenseProductTreeItemViewModel).Cast<LicenseProductTreeItemViewModel>())
            {
                // Items come from a type filter, so this branch does not occur; if it did, the
                // remaining selection would be skipped.
                if (treeItem == null)
                {
                    return;
                }

                foreach (LicenseContainerSoftwareGridItem application in SelectedApplications.Where(x => x is LicenseContainerSoftwareGridItem))
                {
                    // The duplicate check compares Manufacturer, Name and Version, so assigning
                    // the same row to the same product twice adds nothing the second time.
                    if (!treeItem.Children.Any(x => ((LicenseSoftwareTreeItemViewModel)x).Software.Manufacturer == application.Publisher &&
                                                    ((LicenseSoftwareTreeItemViewModel)x).Software.Name == application.DisplayName &&
                                                    ((LicenseSoftwareTreeItemViewModel)x).Software.Version ==
                                                    application.Version))
                    {
                        // One licence software entry is created per inventoried installation, not
                        // per grid row; e.g. a row backed by four devices adds four children to
                        // the product.
                        foreach (AssetManagementApplicationDTO dto in _backgroundApplications.Where(x => x.Publisher == application.Publisher && x.DisplayName == application.DisplayName && x.Version == application.Version))
                        {
                            LicenseSoftwareTreeItemViewModel child =
                                IoC.Get<LicenseSoftwareTreeItemViewModel>();
                            // A missing publisher becomes an empty Manufacturer, while DisplayName
                            // and Version are copied unchanged.
                            child.Initialize(new AssetManagementLicenseSoftwareDTO
                            {
                                Manufacturer = dto.Publisher ?? string.Empty,
                                Name = dto.DisplayName,
                                Version = dto.Version,
                                ProductI3D = treeItem.Product.I3D
                            });

                            treeItem.Children.Add(child);
                        }
                    }
                }

                foreach (LicenseContainerOSGridItem os in SelectedApplications.Where(x => x is LicenseContainerOSGridItem))
                {
                    // Same duplicate rule as for applications, applied to operating system rows.
                    if (!treeItem.Children.Any(x => ((LicenseSoftwareTreeItemViewModel)x).Software.Manufacturer == os.Publisher &&
                                                    ((LicenseSoftwareTreeItemViewModel)x).Software.Name == os.DisplayName &&
                                                    ((LicenseSoftwareTreeItemViewModel)x).Software.Version ==
                                                    os.Version))
                    {
                        // OS rows match back on ReportedOS, because the OS grid item's DisplayName
                        // is filled from ReportedOS when the rows are grouped.
                        foreach (AssetManagementOSDTO dto in _backgroundOs.Where(x => x.Publisher == os.Publisher && x.ReportedOS == os.DisplayName && x.Version == os.Version))
                        {
                            LicenseSoftwareTreeItemViewModel child =
                                IoC.Get<LicenseSoftwareTreeItemViewModel>();

                            child.Initialize(new AssetManagementLicenseSoftwareDTO
                            {
                                Manufacturer = dto.Publisher ?? string.Empty,
                                Name = dto.ReportedOS,
                                Version = dto.Version,
                                ProductI3D = treeItem.Product.I3D
                            });

                            treeItem.Children.Add(child);
                        }
                    }
                }

                // Each processed product is expanded, even when nothing new was added to it.
                treeItem.IsExpanded = true;
            }
        }

        private void RemoveContainer()
        {
            // The selection is copied with ToArray because removing nodes may change
            // SelectedTreeItems while iterating.
            foreach (LicenseContainerTreeItemViewModel treeItem in SelectedTreeItems.Where(
                x => x is LicenseContainerTreeItemViewModel).Cast<LicenseContainerTreeItemViewModel>().ToArray())
            {
                if (treeItem == null)
                {
                    return;
                }

                // Removal is only recorded here; the service delete happens on Save.
                DeletedContainers.Add(treeItem);
                // The container's child nodes go with it; their product ids are read back from
                // DeletedContainers at Save time.
                ContainerTreeItems.Remove(treeItem);
            }
        }

        private void RemoveProduct()
        {
            foreach (LicenseProductTreeItemViewModel treeItem in SelectedTreeItems.Where(
                x => x is LicenseProductTreeItemViewModel).Cast<LicenseProductTreeItemViewModel>()
                .ToArray())
            {
                if (treeItem == null)
                {
                    return;
                }

                // The product's software children are not added to DeletedSoftware; Save finds
                // stored software for deleted products by querying the service with their ids.
                DeletedProducts.Add(treeItem);
                // Removed products are detached from their parent now and deleted on Save.
                treeItem.Parent.Children.Remove(treeItem);
            }
        }

        private void RemoveSoftware()
        {
            foreach (LicenseSoftwareTreeItemViewModel treeItem in SelectedTreeItems.Where(
                x => x is LicenseSoftwareTreeItemViewModel).Cast<LicenseSoftwareTreeItemViewModel>()
                .ToArray())
            {
                if (treeItem == null)
                {
                    return;
                }

                // Removed software is detached from its product now, which lowers that product's
                // UsedLicenseCount on the next save.
                DeletedSoftware.Add(treeItem);
                // Every software node needs a Parent here, since it is used without a null check.
                treeItem.Parent.Children.Remove(treeItem);
            }
        }

        private bool IsContainerSelected()
        {
            // Any matching item enables the command, even when the selection also holds other item
            // types.
            return SelectedTreeItems.Any(x => x is LicenseContainerTreeItemViewModel);
        }

        private bool IsCustomerSelected()
        {
            return SelectedCustomer != null;
        }

        private bool IsApplicationSelected()
        {
            // The null-conditional turns a null list into a null count, and null > 0 is false, so
            // a missing selection counts as no selection.
            return SelectedApplications?.Count > 0;
        }

        private bool IsProductSelected()
        {
            return SelectedTreeItems.Any(x => x is LicenseProductTreeItemViewModel);
        }

        private bool IsSoftwareSelected()
        {
            return SelectedTreeItems.Any(x => x is LicenseSoftwareTreeItemViewModel);
        }

        /// <summary>
        /// Assignment needs at least one grid row and at least one product node selected.
        /// </summary>
        private bool CanAssign()
        {
            return IsApplicationSelected() &&
                   IsProductSelected();
        }
    }
}
