/*
 * Root node of the VLAN branch in the navigation tree. Initialize stores the customer, the site
 * and four lists. LoadData then builds one VLanTreeItemViewModel child per VLAN DTO, handing every
 * child the same list instances, so a child that removes an entry from the VLAN list changes the
 * list held here as well. The context menu adds a blank VLAN child and selects it. Data and
 * Columns feed a grid with the models of the current children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan
{
    public class VLanRootTreeItemViewModel:TreeItemViewModel
    {
        /// <summary>
        /// The lists start empty, so LoadData before Initialize loops over nothing instead of
        /// reading a null list; Initialize replaces them with the caller's lists.
        /// </summary>
        private List<AssetManagementVLanDTO> _vLans;
        private int _customerI3D;
        private int? _customerSiteI3D;
        private List<AssetManagementSwitchDTO> _switches;
        private List<AssetManagementNetworkDeviceDTO> _networkDevices;
        private List<AssetManagementPublicNetworkDTO> _publicNetworks;

        public VLanRootTreeItemViewModel(IEventAggregator eventAggregator):base(eventAggregator)
        {
            _vLans = new List<AssetManagementVLanDTO>();
            _switches = new List<AssetManagementSwitchDTO>();
            _networkDevices = new List<AssetManagementNetworkDeviceDTO>();
            _publicNetworks = new List<AssetManagementPublicNetworkDTO>();

            Image = new BitmapImage(ResourceLinks.VLan);
            ContextMenu = new BindableCollection<MenuItemViewModel>
            {
                new MenuItemViewModel(AddNewVLan, LocalizedStrings.VLanRootTreeItemViewModel_VLanRootTreeItemViewModel_VLan_hinzufügen, new BitmapImage(ResourceLinks.Add)),

            };
        }

        public override string DisplayText => LocalizedStrings.VLanRootTreeItemViewModel_VLanRootTreeItemViewModel_VLANs;
        /// <summary>
        /// Reads from the children rather than from _vLans, so an unsaved new VLAN shows in the
        /// grid and a deleted one disappears as soon as its node is removed.
        /// </summary>
        public override IList<object> Data => Children.OfType<VLanTreeItemViewModel>().Select(x => (object)x.VLan).ToList();

        /// <summary>
        /// Each second argument is a VLanModel property name; renaming such a property needs the
        /// matching string changed here.
        /// </summary>
        public override DisplayColumn[] Columns =>
            new DisplayColumn[]
                        {
                            new DisplayColumn(LocalizedStrings.VLanRootTreeItemViewModel_Columns_VLAN_ID, "VlanID"),
                            new DisplayColumn(LocalizedStrings.VLanRootTreeItemViewModel_Columns_Name,"Name"),
                            new DisplayColumn(LocalizedStrings.VLanRootTreeItemViewModel_Columns_Untere_IP_Grenze,"LowerIP"),
                            new DisplayColumn(LocalizedStrings.VLanRootTreeItemViewModel_Columns_Obere_IP_Grenze,"UpperIP"),
                            new DisplayColumn(LocalizedStrings.VLanRootTreeItemViewModel_Columns_Subnetmaske,"SubnetMask"),
                        };

        /// <summary>
        /// Returns this so the call can be chained after IoC.Get; it must run before LoadData,
        /// which reads the stored fields.
        /// </summary>
        public VLanRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D, List<AssetManagementVLanDTO> vLans, List<AssetManagementSwitchDTO> switches, List<AssetManagementNetworkDeviceDTO> networkDevices, List<AssetManagementPublicNetworkDTO> publicNetworks)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            _vLans = vLans;
            _switches = switches;
            _networkDevices = networkDevices;
            _publicNetworks = publicNetworks;
            return this;
        }

        /// <summary>
        /// Each DTO is wrapped with the VLanModel constructor that takes a server DTO, and children
        /// are added without clearing existing ones first.
        /// </summary>
        public override Task LoadData()
        {
            foreach (var vLan in _vLans)
            {
                Children.Add(IoC.Get<VLanTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D, _vLans, _switches, _networkDevices, new VLanModel(vLan), _publicNetworks));
            }

            return base.LoadData();
        }

        /// <summary>
        /// Uses the blank-record constructor, so the new model has I3D 0: its node gets no
        /// custom-category child, and deleting it makes no server call.
        /// </summary>
        private void AddNewVLan()
        {
            var vLanItem = IoC.Get<VLanTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D, _vLans, _switches, _networkDevices, new VLanModel(_customerI3D, _customerSiteI3D), _publicNetworks);
            Children.Add(vLanItem);
            // The new node is selected at once after it is added.
            vLanItem.IsSelected = true;
        }
    }
}
