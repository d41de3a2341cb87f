/*
 * Tree node for one device category under a customer or one of its sites. Initialize must run
 * before use. It stores the kind, site and customer id, picks the icon, and passes the service
 * modes with the kind as an int to the base class. It then builds one child node per device, taken
 * from the IoC container. ServiceModeChange later refilters ServiceModes by the stored site.
 */
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.ServiceMode.TreeItems
{
    public class ServiceModeDeviceClassTreeItemViewModel : BaseServiceModeTreeItemViewModel
    {
        public ServiceModeDeviceClassTreeItemViewModel(IEventAggregator eventAggregator) : base (eventAggregator)
        {
        }

        public void Initialize(List<AssetManagementDeviceDTO> devices, CustomerSiteDTO customerSite, int customerI3D,
            List<MonServiceMode> serviceModes, ChecklistVirtualObjectKind deviceKind)
        {
            this.DeviceKind = deviceKind;

            // Icon by kind: Server uses the Linux image, Mac the Mac image, Router the Server
            // image, and any other kind the Windows image.
            this.Image = deviceKind == ChecklistVirtualObjectKind.Server ? new BitmapImage(ResourceLinks.Linux) : 
                deviceKind == ChecklistVirtualObjectKind.Mac ? new BitmapImage(ResourceLinks.Mac) : 
                deviceKind == ChecklistVirtualObjectKind.Router ? new BitmapImage(ResourceLinks.Server) : new BitmapImage(ResourceLinks.Windows);
            this.CustomerSite = customerSite;
            this.CustomerI3D = customerI3D;
            InitializeServiceModes(serviceModes, (int)deviceKind);

            // Devices are added in ShortName order. Each child is initialized with the base field
            // _allServiceModes, not the serviceModes argument.
            foreach (var device in devices.OrderBy(x => x.ShortName).ToList())
            {
                var deviceItem = IoC.Get<ServiceModeDeviceTreeItemViewModel>();
                deviceItem.Initialize(device, _allServiceModes);
                Children.Add(deviceItem);
            }

            if (customerSite == null)
            {
                // && binds tighter than ||, so this keeps modes with no category and site id 0,
                // plus any mode whose site id is null. The list is set only when there is no site.
                this.InheritedServiceModes = serviceModes.Where(x => x.DeviceCategory == null && x.CustomerSiteI3D == 0 || x.CustomerSiteI3D == null).ToObservableCollection();
            }
        }

        private CustomerSiteDTO _customerSite;
        public CustomerSiteDTO CustomerSite
        {
            get { return _customerSite; }
            set { Set(ref _customerSite, value); }
        }

        private int _customerI3D;
        public int CustomerI3D
        {
            get { return _customerI3D; }
            set { Set(ref _customerI3D, value); }
        }

        private ChecklistVirtualObjectKind _deviceKind;
        public ChecklistVirtualObjectKind DeviceKind
        {
            get { return _deviceKind; }
            set { Set(ref _deviceKind, value); }
        }

        /// <summary>
        /// DisplayText is the enum member name, such as Server, not a localized string.
        /// </summary>
        public override string DisplayText => this.DeviceKind.ToString();
        public override ServiceModeTreeItemType TreeItemType => ServiceModeTreeItemType.DeviceCategory;

        public void ServiceModeChange(ObservableCollection<MonServiceMode> serviceModes)
        {
            if (this.CustomerSite == null)
            {
                // A null CustomerSiteI3D equals neither 0 nor a site's I3D, so such modes are
                // dropped in both branches. Category is not filtered here.
                this.ServiceModes = serviceModes.Where(x => x.CustomerSiteI3D == 0).ToObservableCollection();
            }
            else
            {
                this.ServiceModes = serviceModes.Where(x => x.CustomerSiteI3D == CustomerSite.I3D).ToObservableCollection();
            }
        }
    }
}
