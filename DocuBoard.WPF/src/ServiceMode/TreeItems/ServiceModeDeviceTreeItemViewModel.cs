/*
 * Tree node for a single device. Initialize stores the device and hands the service modes and the
 * device's I3D to the base class. It then sets an icon from the DeviceClass string. For a device
 * without a site, it also fills InheritedServiceModes from the modes that apply to its class.
 */
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Linq;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.ServiceMode.TreeItems
{
    public class ServiceModeDeviceTreeItemViewModel : BaseServiceModeTreeItemViewModel
    {
        public ServiceModeDeviceTreeItemViewModel(IEventAggregator eventAggregator) : base (eventAggregator)
        {
        }

        public void Initialize(AssetManagementDeviceDTO device, System.Collections.Generic.List<MonServiceMode> serviceModes)
        {
            this.Device = device;

            InitializeServiceModes(serviceModes, device.I3D);


            // DeviceClass is compared with enum member names, so "Router" shows the Server image,
            // "Server" the Linux image, and any unmatched string the Windows image.
            this.Image = Device.DeviceClass == nameof(ChecklistVirtualObjectKind.Server) ? new BitmapImage(ResourceLinks.Linux) : Device.DeviceClass == nameof(ChecklistVirtualObjectKind.Mac) ? new BitmapImage(ResourceLinks.Mac) :
                Device.DeviceClass == nameof(ChecklistVirtualObjectKind.Router) ? new BitmapImage(ResourceLinks.Server) : new BitmapImage(ResourceLinks.Windows);

            // The four blocks test distinct class names, so at most one of them runs. A device
            // with a site, or of another class, gets no inherited list from this method.
            if (!device.CustomerSiteI3D.HasValue && Device.DeviceClass == nameof(ChecklistVirtualObjectKind.Mac)) 
            {
                // DeviceI3D == null guards every alternative, here and in the three blocks below,
                // so a window set on another device is never inherited.
                InheritedServiceModes = serviceModes.Where(x => ((x.DeviceI3D == null) && ((x.DeviceCategory == ChecklistVirtualObjectKind.Mac) || (x.DeviceCategory == null && x.CustomerSiteI3D == 0) || (x.CustomerSiteI3D == null)))).ToObservableCollection();
            }

            if (!device.CustomerSiteI3D.HasValue && Device.DeviceClass == nameof(ChecklistVirtualObjectKind.FileTransfer))
            {
                // Same filter as the Mac block, with FileTransfer as the category: modes of this
                // category, category-less modes at site 0, and site-less modes.
                InheritedServiceModes = serviceModes.Where(x => x.DeviceI3D == null && (x.DeviceCategory == ChecklistVirtualObjectKind.FileTransfer || (x.DeviceCategory == null && x.CustomerSiteI3D == 0) || (x.CustomerSiteI3D == null))).ToObservableCollection();
            }

            if(!device.CustomerSiteI3D.HasValue && Device.DeviceClass == nameof(ChecklistVirtualObjectKind.Router))
            {
                InheritedServiceModes = serviceModes.Where(x => x.DeviceI3D == null && (x.DeviceCategory == ChecklistVirtualObjectKind.Router || (x.DeviceCategory == null && x.CustomerSiteI3D == 0) || (x.CustomerSiteI3D == null))).ToObservableCollection();
            }

            if (!device.CustomerSiteI3D.HasValue && Device.DeviceClass == nameof(ChecklistVirtualObjectKind.Server))
            {
                InheritedServiceModes = serviceModes.Where(x => x.DeviceI3D == null && (x.DeviceCategory == ChecklistVirtualObjectKind.Server || (x.DeviceCategory == null && x.CustomerSiteI3D == 0) || (x.CustomerSiteI3D == null))).ToObservableCollection();
            }

        }

        public override ServiceModeTreeItemType TreeItemType => ServiceModeTreeItemType.Device;
        public AssetManagementDeviceDTO Device { get; set; }
        /// <summary>
        /// DisplayText is null while no device has been set.
        /// </summary>
        public override string DisplayText => this.Device?.ShortName;

    }
}
