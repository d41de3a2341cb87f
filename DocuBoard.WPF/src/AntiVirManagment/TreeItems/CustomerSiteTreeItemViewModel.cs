/*
 * Tree node for a customer site that fills its subtree lazily. LoadData fetches the customer's
 * active devices, limited to this site or to devices without a site. It puts Windows servers and
 * workstations under category nodes, each holding device nodes sorted by name, and then fetches
 * antivirus products and threats for all of those devices in parallel. Initialize must run before
 * LoadData or DisplayText, since both read CustomerSite. The policy collections given to
 * Initialize are handed down to every child node.
 */
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using AssetManagementDeviceDTO = Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.NavigationTree;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.AntiVirManagment.TreeItems;

public class CustomerSiteTreeItemViewModel : AntiVirBaseTreeItemViewModel
{
    private CustomerSiteDTO _customerSite;
    /// <summary>
    /// Allows only one LoadData at a time. A caller that waits here then finds the data already
    /// loaded and returns, so category nodes are not added twice.
    /// </summary>
    private readonly SemaphoreSlim _lock = new(1, 1);

    public CustomerSiteTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        Image = new BitmapImage(ResourceLinks.Site16);
        AntiVirProducts = [];
        AntivirusThreats = [];
    }
    public List<AssetManagementAntivirusProductDTO> AntiVirProducts { get; set; }
    public List<AntivirusThreatDTO> AntivirusThreats { get; set; }
    public BindableCollection<AntivirusDeviceConfigurationAssignment> PolicyAssignments { get; set; }
    public BindableCollection<AssetManagementAntivirusPolicy> Policies { get; set; }

    public CustomerSiteDTO CustomerSite
    {
        get { return _customerSite; }
        set { Set(ref _customerSite, value); }
    }

    /// <summary>
    /// Reads CustomerSite directly, so Initialize must have set it first.
    /// </summary>
    public override string DisplayText => CustomerSite.Name;

    /// <summary>
    /// The collections are kept so LoadData can pass them to the child nodes it creates, and they
    /// are also given to the base class's InitPolicy.
    /// </summary>
    public void Initialize(CustomerSiteDTO customerSite, BindableCollection<AssetManagementAntivirusPolicy> policies = null, BindableCollection<AntivirusDeviceConfigurationAssignment> policyAssignments = null)
    {
        CustomerSite = customerSite;
        Policies = policies;
        PolicyAssignments = policyAssignments;
        InitPolicy(policies, policyAssignments);
    }

    public override async Task LoadData()
    {
        await _lock.WaitAsync();

        try
        {
            // This flag is set only after a full pass, so a service error or an empty device list
            // leaves it false and a later call retries.
            if (_dataLoaded)
                return;

            var firewallFilter = new AssetManagementDeviceShortFilter
            {
                CustomerI3D = CustomerSite.CustomerI3D,
            };

            // An I3D of 0 marks a site-less entry: the server filter stays customer-wide, and the
            // device list is narrowed below to devices that have no site.
            if (CustomerSite.I3D != 0)
                firewallFilter.CustomerSiteI3D = CustomerSite.I3D;

            var devicesResult = await IoC.Get<IAssetManagementServerService>().GetAllActiveAssetManagementDevicesFromCustomer(firewallFilter);

            if (devicesResult.IsError || devicesResult.Data.Count == 0)
                return;

            var devices = devicesResult.Data;

            if (CustomerSite.I3D == 0)
                devices = devices.Where(x => !x.CustomerSiteI3D.HasValue).ToList();


            #region Server

            // Devices whose lower-cased class equals the server constant go under a server
            // category, and each device node is inserted in order of its display text.
            var servers = devices.Where(x => x.DeviceClass.ToLower().Equals(DtoConst.DeviceClassWindowsServer)).ToList();

            if (servers.Any())
            {
                var serversTreeItem = IoC.Get<CategoryTreeItemViewModel>();
                Children.Add(serversTreeItem);
                serversTreeItem.Initialize(new CategoryModel
                {
                    Name = DocuBoardConst.Server,
                    Parent = this,
                    Kind = ChecklistVirtualObjectKind.InventoryAssetManagementPage,
                }, Policies, PolicyAssignments);

                foreach (var server in servers)
                {
                    var serverTreeItem = IoC.Get<DeviceTreeItemViewModel>();
                    serverTreeItem.Initialize(server, Policies, PolicyAssignments);
                    serversTreeItem.Children.AddSorted(serverTreeItem, x => x.DisplayText);
                }
            }

            #endregion


            #region Clients

            // Workstations get their own category in the same way. Devices of any other class get
            // no node but are still included in the product and threat queries below.
            var prods = devices.Where(x => x.DeviceClass.ToLower().Equals(DtoConst.DeviceClassWindowsWorkstation)).ToList();

            if (prods.Any())
            {
                var prodsTreeItem = IoC.Get<CategoryTreeItemViewModel>();
                Children.Add(prodsTreeItem);
                prodsTreeItem.Initialize(new CategoryModel
                {
                    Name = DocuBoardConst.Desktop,
                    Parent = this,
                    Kind = ChecklistVirtualObjectKind.InventoryAssetManagementDesktop,
                }, Policies, PolicyAssignments);

                foreach (var prod in prods)
                {
                    var prodTreeItem = IoC.Get<DeviceTreeItemViewModel>();
                    prodTreeItem.Initialize(prod, Policies, PolicyAssignments);
                    prodsTreeItem.Children.AddSorted(prodTreeItem, x => x.DisplayText);
                }
            }

            #endregion

            // This can be false when the site-less filtering removed every device; then no queries
            // run, the lists stay empty, and the node still counts as loaded.
            if (devices.Any())
            {
                var productTask = IoC.Get<IAssetManagementAntivirusProductService>().GetAssetManagementAntivirusProducts(new AssetManagementAntivirusProductFilter
                    { DeviceI3Ds = devices.Select(x => x.I3D).ToList() });

                var threatTask = IoC.Get<IAssetManagementAntivirusProductService>().GetAntivirusThreatsByFilter(new AntivirusThreatFilter
                {
                    DeviceI3Ds = devices.Select(x => x.I3D).ToList()
                });

                // Both requests run concurrently, and reading Result afterwards does not block
                // because both tasks have already completed.
                await Task.WhenAll(productTask, threatTask);

                AntiVirProducts = productTask.Result.Data;
                AntivirusThreats = threatTask.Result.Data;
            }


            _dataLoaded = true;
        }
        finally
        {
            // Released in finally so that an exception during loading does not leave later callers
            // waiting forever.
            _lock.Release();
        }
    }
}
