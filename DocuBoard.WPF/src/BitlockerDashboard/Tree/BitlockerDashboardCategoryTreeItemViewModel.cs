/*
 * Represents a Server or Workstation group under a site node. Its LoadData selects the matching
 * devices from the customer's shared device list and adds one device node per device. Initialize
 * returns this, so a new node can be created and set up in one expression. Kind decides which
 * DeviceClass value is matched; any other kind adds no children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.BitlockerDashboard.Tree
{
    public class BitlockerDashboardCategoryTreeItemViewModel : BitlockerDashboardBaseTreeItemViewModel
    {
        private string                                      _categoryName;
        private ChecklistVirtualObjectKind                  _kind;
        private int                                         _customerSiteI3D;
        private IList<AssetManagementDeviceDTO>             _customerDevices;

        public IList<AssetManagementDeviceDTO> CustomerDevices
        {
            get => _customerDevices;
            set
            {
                Set(ref _customerDevices, value);
            }
        }

        public int CustomerSiteI3D
        {
            get => _customerSiteI3D;
            set
            {
                Set(ref _customerSiteI3D, value);
            }
        }

        public BitlockerDashboardCategoryTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        { 
            Image = new BitmapImage(ResourceLinks.Windows);
        }

        /// <summary>
        /// DisplayText is computed from CategoryName, so its change is raised here as well.
        /// </summary>
        public string CategoryName
        {
            get => _categoryName;
            set
            {
                Set(ref _categoryName, value);
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public ChecklistVirtualObjectKind Kind
        {
            get => _kind;
            set
            {
                Set(ref _kind, value);
            }
        }

        public override string DisplayText => CategoryName;

        public BitlockerDashboardCategoryTreeItemViewModel Initialize(string categoryName, ChecklistVirtualObjectKind kind, int customerSiteI3D, IList<AssetManagementDeviceDTO> customerDevices)
        {
            CategoryName = categoryName;
            Kind = kind;
            CustomerSiteI3D = customerSiteI3D;
            CustomerDevices = customerDevices;

            return this;
        }

        public override async Task LoadData()
        {
            // A nonzero CustomerSiteI3D selects devices with that site id. Zero selects only
            // devices whose site id is null. Example: a group for site 0 shows unassigned devices,
            // and a device with a null site never matches a group for site 7.
            var devicesBySite = CustomerDevices.Where(x => CustomerSiteI3D != 0? x.CustomerSiteI3D == CustomerSiteI3D : (x.CustomerSiteI3D == null)).ToList();

            if(Kind == ChecklistVirtualObjectKind.Server)
            {
                // DeviceClass is compared case-insensitively to a fixed class name; a null
                // DeviceClass does not match.
                var serverList = devicesBySite.Where(x => x.DeviceClass?.ToLower().Equals("server") == true).ToList();

                // Each device node is initialized and awaited before it is inserted in sorted
                // position, so LoadData completes only after every server node is in place.
                foreach (var device in serverList)
                {
                    var deviceTreeItemViewModel = IoC.Get<BitlockerDashboardDeviceTreeItemViewModel>();
                    await deviceTreeItemViewModel.Initialize(device);
                    Children.AddSorted(deviceTreeItemViewModel, x => x.DisplayText);
                }
            }

            if (Kind == ChecklistVirtualObjectKind.Workstation)
            {
                // Same case-insensitive, null-excluding match as the server branch, applied to the
                // workstation class name.
                var workstationList = devicesBySite.Where(x => x.DeviceClass?.ToLower().Equals("workstation") == true).ToList();

                foreach (var device in workstationList)
                {
                    var deviceTreeItemViewModel = IoC.Get<BitlockerDashboardDeviceTreeItemViewModel>();
                    await deviceTreeItemViewModel.Initialize(device);
                    Children.AddSorted(deviceTreeItemViewModel, x => x.DisplayText);
                }
            }
        }
    }

}
