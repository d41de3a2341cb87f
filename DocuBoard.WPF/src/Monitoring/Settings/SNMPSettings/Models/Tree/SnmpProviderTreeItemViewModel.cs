/*
 * Tree node for one SNMP vendor, whose children are device nodes built from the vendor's device
 * list. Initialize stores the vendor, rebuilds the children from scratch and inserts each device
 * node sorted by its display text.
 */
using System.Linq.Expressions;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.Models.Tree
{
    public class SnmpProviderTreeItemViewModel : TreeItemViewModel
    {
        private MonSNMPOidVendorDTO _vendor;

        public MonSNMPOidVendorDTO Vendor
        {
            get => _vendor;
            set
            {
                if (Equals(value, _vendor)) return;

                _vendor = value;

                NotifyOfPropertyChange(()=> Vendor);
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public override string DisplayText => Vendor.Name;

        public SnmpProviderTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Hardware);
        }

        public void Initialize(MonSNMPOidVendorDTO vendor)
        {
            Vendor = vendor;
            
            // Clear children
            Children.Clear();

            if (Vendor?.MonSNMPOidDevices != null)
            {
                // Add all Devices in Vendor
                foreach(var item in Vendor.MonSNMPOidDevices)
                {
                    // Each node comes from the IoC container and is initialized before AddSorted,
                    // because sorting reads DisplayText, which needs Device set.
                    var device = IoC.Get<SnmpDeviceTreeItemViewModel>();
                    device.Initialize(item);

                    Children.AddSorted(device, (x) => { return x.DisplayText; });
                }
            }
        }
    }
}
