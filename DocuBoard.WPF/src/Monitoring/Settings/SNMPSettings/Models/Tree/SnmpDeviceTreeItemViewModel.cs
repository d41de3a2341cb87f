/*
 * Tree node that shows one SNMP device by name with a fixed icon; Initialize assigns the device
 * after the node is created.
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
    public class SnmpDeviceTreeItemViewModel : TreeItemViewModel
    {
        private MonSNMPOidDeviceDTO _device;

        public MonSNMPOidDeviceDTO Device
        {
            get => _device;
            set
            {
                // Setting the same device again raises nothing; otherwise DisplayText is raised as
                // well, because it reads Device.Name.
                if (Equals(value, _device)) return;

                _device = value;

                NotifyOfPropertyChange(()=> Device);
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        /// <summary>
        /// Reads Device.Name directly, so Device must be set before the text is shown.
        /// </summary>
        public override string DisplayText => Device.Name;

        public SnmpDeviceTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Windows);
        }

        public void Initialize(MonSNMPOidDeviceDTO device)
        {
            Device = device;
        }
    }
}
