/*
 * Tree node for one customer site, or, when initialized with a null site, for a node without a
 * site that shows a localized fallback name. LoadData asks the asset-management service for
 * devices filtered by site and customer, then filters the result again locally by site and by
 * device class. It adds one device-class child for each of server, workstation, Linux and Mac that
 * has at least one device. Initialize must run before LoadData, since the query reads both
 * CustomerSite and _customerI3D.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.SupRemo.TreeItems
{
    public class SupRemoCustomerSiteTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _serverService;
        private CustomerSiteDTO _customerSite;
        /// <summary>
        /// The owning customer, sent with every device query; it is set only by Initialize.
        /// </summary>
        private int _customerI3D;

        public SupRemoCustomerSiteTreeItemViewModel(IEventAggregator eventAggregator,
            IAssetManagementServerService serverService) : base(eventAggregator)
        {
            _serverService = serverService;
            Image = new BitmapImage(ResourceLinks.Site16);
        }

        public void Initialize(CustomerSiteDTO customerSite, int customerI3D)
        {
            CustomerSite = customerSite;
            _customerI3D = customerI3D;
        }

        public CustomerSiteDTO CustomerSite
        {
            get => _customerSite;
            set => Set(ref _customerSite, value);
        }

        /// <summary>
        /// A null CustomerSite gives the localized fallback label instead of a site name.
        /// </summary>
        public override string DisplayText => CustomerSite?.Name ?? LocalizedStrings.MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort;

        public override async Task LoadData()
        {
            Result<Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDeviceResponseDTO> devices =
                await _serverService.GetAssetManagementDeviceByFilter(
                    new Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDeviceFilter
                    {
                        CustomerSiteI3D = CustomerSite?.I3D,
                        CustomerI3D = _customerI3D
                    });

            // Each class is compared with a constant case-insensitively using the invariant
            // culture, and devices whose class matches none of the four constants get no node. The
            // site comparison repeats the service filter locally.
            var servers = devices.Data.Result.Where(x => x.CustomerSiteI3D == CustomerSite?.I3D && x.DeviceClass.Equals(AMXDevicesConst.Server, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            var workstations = devices.Data.Result.Where(x => x.CustomerSiteI3D == CustomerSite?.I3D && x.DeviceClass.Equals(AMXDevicesConst.Workstation, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            var linux = devices.Data.Result.Where(x => x.CustomerSiteI3D == CustomerSite?.I3D && x.DeviceClass.Equals(AMXDevicesConst.Linux, System.StringComparison.InvariantCultureIgnoreCase)).ToList();
            var mac = devices.Data.Result.Where(x => x.CustomerSiteI3D == CustomerSite?.I3D && x.DeviceClass.Equals(AMXDevicesConst.Mac, System.StringComparison.InvariantCultureIgnoreCase)).ToList();

            // Groups are added only when non-empty, in the fixed order server, workstation, Linux,
            // Mac. Each group is a fresh instance from the container and builds its own device
            // children in Initialize.
            if (servers.Any())
            {
                SupRemoDeviceClassTreeItemViewModel serverGroup = IoC.Get<SupRemoDeviceClassTreeItemViewModel>();
                serverGroup.Initialize(servers, SupRemoDeviceClassTreeItemViewModel.SupRemoTreeItemDeviceClass.Server);
                Children.Add(serverGroup);
            }

            if (workstations.Any())
            {
                SupRemoDeviceClassTreeItemViewModel workstationGroup = IoC.Get<SupRemoDeviceClassTreeItemViewModel>();
                workstationGroup.Initialize(workstations,
                    SupRemoDeviceClassTreeItemViewModel.SupRemoTreeItemDeviceClass.Workstation);
                Children.Add(workstationGroup);
            }

            if (linux.Any())
            {
                SupRemoDeviceClassTreeItemViewModel linuxGroup = IoC.Get<SupRemoDeviceClassTreeItemViewModel>();
                linuxGroup.Initialize(linux,
                    SupRemoDeviceClassTreeItemViewModel.SupRemoTreeItemDeviceClass.Linux);
                Children.Add(linuxGroup);
            }

            if (mac.Any())
            {
                SupRemoDeviceClassTreeItemViewModel macGroup = IoC.Get<SupRemoDeviceClassTreeItemViewModel>();
                macGroup.Initialize(mac,
                    SupRemoDeviceClassTreeItemViewModel.SupRemoTreeItemDeviceClass.Mac);
                Children.Add(macGroup);
            }
        }
    }
}
