/*
 * Tree node that groups a customer's switches. Initialize stores the customer and site ids
 * together with the switch, network device and VLAN lists, and LoadData then adds one
 * SwitchTreeItemViewModel child per switch DTO. Every child receives the same list instances. The
 * node's grid data and columns come from the children's SwitchModel objects, and its context menu
 * adds a new, empty switch node.
 */
using TaldaLia.Bradefen.RibbonModel.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;

public class SwitchRootTreeItemViewModel : TreeItemViewModel
{
    private int _customerI3D;
    private int? _customerSiteI3D;
    private List<AssetManagementSwitchDTO> _switches;
    private List<AssetManagementNetworkDeviceDTO> _networkDevices;
    private List<AssetManagementVLanDTO> _vLans;
    /// <summary>
    /// _switches starts empty, so LoadData adds no children if Initialize was never called; the
    /// other lists stay null until Initialize sets them.
    /// </summary>
    public SwitchRootTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
    {
        _switches = new List<AssetManagementSwitchDTO>();
        Image = new BitmapImage(ResourceLinks.Switch);
        var contextMenu = new BindableCollection<MenuItemViewModel>
        {
            new(AddNewSwitch,
                LocalizedStrings.SwitchRootTreeItemViewModel_SwitchRootTreeItemViewModel_Switch_hinzufügen,
                new BitmapImage(ResourceLinks.Add))
        };
        ContextMenu = contextMenu;
    }

    public override string DisplayText => LocalizedStrings.SwitchRootTreeItemViewModel_DisplayText_Switch;
    /// <summary>
    /// The grid shows the models of the switch child nodes; the columns bind to SwitchModel
    /// property names, so a rename there breaks them.
    /// </summary>
    public override IList<object> Data => Children.OfType<SwitchTreeItemViewModel>().Select(x => (object)x.Switch).ToList();
    public override DisplayColumn[] Columns =>
    [
         new DisplayColumn("Name", nameof(SwitchModel.Name)),
         new DisplayColumn(LocalizedStrings.SwitchRootTreeItemViewModel_Columns_Modell, nameof(SwitchModel.Model)),
         new DisplayColumn(LocalizedStrings.SwitchRootTreeItemViewModel_Columns_MAC_Adresse, nameof(SwitchModel.MacAddress)),
         new DisplayColumn(LocalizedStrings.SwitchRootTreeItemViewModel_Columns_Typ, nameof(SwitchModel.Type)),
         new DisplayColumn(LocalizedStrings.SwitchRootTreeItemViewModel_Columns_Firmware_Version, nameof(SwitchModel.FirmwareVersion)),
         new DisplayColumn(LocalizedStrings.SwitchRootTreeItemViewModel_Columns_Management_IP, nameof(SwitchModel.ManagementIP)),
         new DisplayColumn(LocalizedStrings.SwitchRootTreeItemViewModel_Columns_Anzahl_der_Ports, nameof(SwitchModel.PortCount))
    ];

    /// <summary>
    /// Must run before LoadData. It returns this so it can be chained after IoC.Get, and it stores
    /// the lists by reference, not as copies.
    /// </summary>
    public SwitchRootTreeItemViewModel Initialize(
        int customerI3D,
        int? customerSiteI3D,
        List<AssetManagementSwitchDTO> switches,
        List<AssetManagementNetworkDeviceDTO> networkDevices,
        List<AssetManagementVLanDTO> vLans)
    {
        _customerI3D = customerI3D;
        _customerSiteI3D = customerSiteI3D;
        _switches = switches;
        _networkDevices = networkDevices;
        _vLans = vLans;
        return this;
    }

    public override Task LoadData()
    {
        // Children is not cleared here, so each call appends one node per switch DTO.
        foreach (var dto in _switches)
        {
            Children.Add(IoC.Get<SwitchTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D, _switches, _networkDevices, _vLans, new SwitchModel(dto)));
        }
        return base.LoadData();
    }

    private void AddNewSwitch()
    {
        // The new SwitchModel has I3D 0 and no ports. It is not added to _switches, so it appears
        // in Data, which is read from Children, but not in the shared list.
        var vm = IoC.Get<SwitchTreeItemViewModel>().Initialize(_customerI3D, _customerSiteI3D, _switches, _networkDevices, _vLans, new SwitchModel(_customerI3D, _customerSiteI3D));
        Children.Add(vm);
        vm.IsSelected = true;
    }
}
