/*
 * Tree node that groups the devices of one class, with one device child per device sorted by short
 * name. Initialize sets the class, picks the icon and builds the children, so it has to run before
 * the node is used.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.SupRemo.TreeItems
{
    public class SupRemoDeviceClassTreeItemViewModel : TreeItemViewModel
    {
        public SupRemoDeviceClassTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }

        public void Initialize(List<AssetManagementDeviceDTO> devices, SupRemoTreeItemDeviceClass deviceClass)
        {
            DeviceClass = deviceClass;

            // Linux and Mac get their own icons, while Server and Workstation both fall through to
            // the Windows icon.
            Image = DeviceClass switch
            {
                SupRemoTreeItemDeviceClass.Linux => new BitmapImage(ResourceLinks.Linux),
                SupRemoTreeItemDeviceClass.Mac => new BitmapImage(ResourceLinks.Mac),
                _ => new BitmapImage(ResourceLinks.Windows)
            };

            foreach (var device in devices.OrderBy(x => x.ShortName).ToList())
            {
                var deviceItem = IoC.Get<SupRemoDeviceTreeItemViewModel>();
                deviceItem.Initialize(device);
                Children.Add(deviceItem);
            }
        }

        /// <summary>
        /// Before Initialize runs this holds Server, the enum's zero value.
        /// </summary>
        public SupRemoTreeItemDeviceClass DeviceClass { get; private set; }

        /// <summary>
        /// The label is the enum member's name, for example Workstation.
        /// </summary>
        public override string DisplayText => DeviceClass.ToString();

        public enum SupRemoTreeItemDeviceClass
        {
            Server,
            Workstation,
            Linux,
            Mac
        }
    }
}
