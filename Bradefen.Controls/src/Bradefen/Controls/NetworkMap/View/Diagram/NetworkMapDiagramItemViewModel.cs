using System.Collections.ObjectModel;
using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;
using Bradefen.Controls.NetworkMap.View.Diagram.TextItems;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using DevExpress.Mvvm;
using DevExpress.Xpf.Diagram;

namespace Bradefen.Controls.NetworkMap.View.Diagram
{
    /// <summary>
    /// One item of a network map diagram: a device, segment, connector or container, with the
    /// diagram element that draws it and the items it is connected to.
    /// </summary>
    public class NetworkMapDiagramItemViewModel : BindableBase
    {
        public NetworkMapItemType Type { get; }
        public NetworkMapItemDTO Item { get; }
        public NetworkMapSegmentItemDTO SegmentItem => Item as NetworkMapSegmentItemDTO;
        public NetworkMapConnectorItemDTO ConnectorItem => Item as NetworkMapConnectorItemDTO;

        public AssetManagementDeviceData DeviceData { get; set; }
        public DiagramShape DiagramShape { get; set; }
        public DiagramContainer DiagramContainer { get; set; }
        public DiagramConnector DiagramConnector { get; set; }
        public INetworkMapViewLabelItem LabelItem { get; set; }

        public ObservableCollection<NetworkMapDiagramItemViewModel> ConnectedShapes { get; } = new ObservableCollection<NetworkMapDiagramItemViewModel>();
        public ObservableCollection<NetworkMapDiagramItemViewModel> ConnectedConnectors { get; } = new ObservableCollection<NetworkMapDiagramItemViewModel>();
        public ObservableCollection<NetworkMapDiagramItemViewModel> ContainerChildren { get; set; } = new ObservableCollection<NetworkMapDiagramItemViewModel>();

        /// <summary>
        /// Set for items created by a layout that the server does not know yet.
        /// </summary>
        public bool NeedsSaving { get; set; }

        /// <summary>
        /// Cleared once a layout strategy has placed the item.
        /// </summary>
        public bool NeedLayouting { get; set; } = true;

        public NetworkMapDiagramItemViewModel(NetworkMapItemType type, int zLevel = 0)
        {
            Type = type;
            switch (type)
            {
                case NetworkMapItemType.Segment:
                case NetworkMapItemType.CIM_NetworkMapSegment:
                    Item = new NetworkMapSegmentItemDTO();
                    break;
                case NetworkMapItemType.Connector:
                case NetworkMapItemType.CIM_NetworkMapSegmentInContainer:
                    Item = new NetworkMapConnectorItemDTO();
                    break;
                default:
                    Item = new NetworkMapItemDTO();
                    break;
            }
            Item.Type = type;
            Item.ZLevel = zLevel;
        }

        public NetworkMapDiagramItemViewModel(AssetManagementDeviceData deviceData, int zLevel)
            : this(NetworkMapItemType.Device, zLevel)
        {
            DeviceData = deviceData;
            Item.Text = deviceData.DisplayMember;
        }
    }
}
