/*
 * Builds a diagram from network map device entries. It sorts them by asset type into four groups,
 * draws each group as coloured shapes laid out on a grid, and frames each group with a container.
 * GenerateLayout runs the groups in a fixed order: generics, printers, workstations, then
 * switches. Each non-empty group's container stores its right edge in _lastContainerX, so the next
 * group starts 30 units further right. Connectors come last because they attach to the
 * DiagramShape each group step stored on its entry. AssignZLevelsToLayoutedItems relies on the
 * fields GenerateLayout sets, and renumbers view model entries by type.
 */
using Bradefen.Controls.Extensions.Diagram;
using Bradefen.Controls.Extensions;
using Bradefen.Controls.Helper;
using Bradefen.Controls.NetworkMap.View.Diagram.TextItems;
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Bradefen.Controls.NetworkMap.View.Diagram.TextItems.Containers;
using Bradefen.Controls.NetworkMap.View.AssetManagementDeviceList;

namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
    public class BasicLayoutStrategy : ILayoutStrategy
    {
        /// <summary>
        /// Set by GenerateLayout and read by the other methods, so GenerateLayout has to run before
        /// any of them.
        /// </summary>
        private DiagramControl _diagram;
        private NetworkMapDiagramViewModel _diagramViewModel;
        /// <summary>
        /// Right edge of the last container placed. It starts at 0 and only GenerateNewContainer
        /// changes it, so each group lands to the right of the previous non-empty one.
        /// </summary>
        private double _lastContainerX;

        #region Properties

        public HighlightType HightLightType => HighlightType.ConnectorsAndShapes;
        public FadingType FadingType => FadingType.Fading;

        public string DisplayName => "Basic";

        public ConnectorType DefaultConnectorType => ConnectorType.RightAngle;
        public ArrowDescription DefaultConnectorEndArrow => null;
        public ArrowDescription DefaultConnectorBeginArrow => null;

        public bool IsActive => true;
        public bool UseExtendedRouting => false;
        #endregion
        public void GenerateLayout(DiagramControl diagram, NetworkMapDiagramViewModel diagramViewModel, IList<NetworkMapDiagramItemViewModel> items)
        {
            _diagram = diagram;
            _diagramViewModel = diagramViewModel;

            // Any entry whose asset type is not exactly one of the three names counts as generic,
            // including a null asset type. The comparison is case-sensitive, so "printer" goes
            // here. The call order decides the left-to-right order of the groups.
            GenerateGenerics(items.Where(f=>f.DeviceData.AssetType != "Printer" && f.DeviceData.AssetType != "Workstation" && f.DeviceData.AssetType != "Switch").ToList());
            GeneratePrinters(items.Where(f => f.DeviceData.AssetType == "Printer").ToList());
            GenerateWorkstations(items.Where(f => f.DeviceData.AssetType == "Workstation").ToList());
            GenerateSwitches(items.Where(f => f.DeviceData.AssetType == "Switch").ToList());

            // Has to follow the shape steps, since each connector is attached to the DiagramShape
            // those steps stored on the entries.
            GenerateNewConnections(items);
        }

        private void GenerateNewConnections(IList<NetworkMapDiagramItemViewModel> items)
        {
            var newConnections = new List<NetworkMapDiagramItemViewModel>();
            foreach (var item in items)
            {
                // A null or empty list adds nothing for this entry, but it can still be linked by
                // other entries that list it.
                if (item.DeviceData.ConnectedDevices != null && item.DeviceData.ConnectedDevices.Count > 0)
                    foreach (var currentConnectedDevice in item.DeviceData.ConnectedDevices)
                    {
                        // First throws InvalidOperationException when a listed I3D has no entry in
                        // items, so every connected device must be part of the same call. If A
                        // lists B and B lists A, two connectors are made, and each shape is added
                        // twice to the other's ConnectedShapes.
                        var connectedItem = items.First(f => f.DeviceData.I3D == currentConnectedDevice.I3D);
                        var diagramConnector = DiagramHelper.GetDefaultDiagramConnector();
                        diagramConnector.EndArrow = this.DefaultConnectorEndArrow;
                        diagramConnector.BeginArrow = this.DefaultConnectorBeginArrow;
                        diagramConnector.BeginItem = item.DiagramShape;
                        diagramConnector.EndItem = connectedItem.DiagramShape;
                        diagramConnector.Type = this.DefaultConnectorType;
                        // Adding the batch count gives each new connector a level above
                        // NextZLevel: with NextZLevel 10, the third connector gets 12.
                        // ConnectorItem = { ... } assigns onto the instance the constructor made,
                        // so that instance must already exist.
                        var newConnection = new NetworkMapDiagramItemViewModel(NetworkMapItemType.Connector, (_diagramViewModel.NextZLevel + newConnections.Count))
                        {
                            DiagramConnector = diagramConnector,
                            ConnectorItem = { FirstSaveStartDeviceGuid = item.Item.FirstSaveGuid, FirstSaveEndDeviceGuid = connectedItem.Item.FirstSaveGuid },
                            LabelItem = new NetworkMapDiagramConnectorLabelItem(diagramConnector),
                        };

                        // Both ends record the connector and the other shape, so the link can be
                        // reached from either device.
                        item.ConnectedConnectors.Add(newConnection);
                        item.ConnectedShapes.Add(connectedItem);

                        connectedItem.ConnectedConnectors.Add(newConnection);
                        connectedItem.ConnectedShapes.Add(item);

                        newConnections.Add(newConnection);
                    }
            }

            // The whole batch is added to the view model and the diagram only after the loop.
            _diagramViewModel.Items.AddRange(newConnections);
            _diagram.Items.AddRange(newConnections.Select(f => f.DiagramConnector));
        }

        private void GenerateNewContainer(IList<NetworkMapDiagramItemViewModel> items, string header)
        {
            var nonConnectors = items.ToList();
            // An empty group adds no container and leaves _lastContainerX unchanged, so the next
            // group starts at the same x.
            if (nonConnectors.Any() == false)
            {
                return;
            }

            var newContainer = DiagramHelper.GetDefaultDiagramContainer();
            newContainer.Header = header;

            // Only entries whose Type is Generic are passed for sizing and become
            // ContainerChildren. This filter checks Type, not the AssetType the groups were split
            // by.
            newContainer.SetSizeAndPositionToItems(nonConnectors.Where(f => f.Type == NetworkMapItemType.Generic).Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), 30);

            var newContainerViewModel = new NetworkMapDiagramItemViewModel(NetworkMapItemType.Container, _diagramViewModel.NextZLevel)
            {
                DiagramContainer = newContainer,
                ContainerChildren = new System.Collections.ObjectModel.ObservableCollection<NetworkMapDiagramItemViewModel>(nonConnectors.Where(f => f.Type == NetworkMapItemType.Generic).ToList()),
                LabelItem = new NetworkMapDiagramContainerLabelItem(newContainer)
            };

            _diagram.Items.Add(newContainer);
            _diagramViewModel.Items.Add(newContainerViewModel);
            // Example: a container at X 30 with width 400 stores 430, so the next group's grid
            // starts at (460, 0).
            _lastContainerX = newContainer.Position.X + newContainer.Width;
        }

        #region Generics

        private void GenerateGenerics(IList<NetworkMapDiagramItemViewModel> items)
        {
            var generics = items.Select(GenerateGeneric).ToList();
            // The grid origin is 30 to the right of the previous container's edge, which on a
            // fresh instance is (30, 0).
            _diagram.ApplyGridLayout(generics.Cast<DiagramItem>().ToList(), new Point(_lastContainerX, 0) + new Vector(30, 0), 1000);
            // Runs after the grid layout, so the container step sees the shapes at their laid-out
            // positions.
            GenerateNewContainer(items, "Generic");
        }

        /// <summary>
        /// SnmpDetails is read without a null check, here and in the other shape builders, so every
        /// entry needs it set.
        /// </summary>
        private DiagramItem GenerateGeneric(NetworkMapDiagramItemViewModel model)
        {
            var newItem = DiagramHelper.GetDefaultDiagramShape();


            // Only this kind falls back to the device name or IP without an ARP detail; printers,
            // workstations and switches are then left without a label.
            if (model.DeviceData.SnmpDetails.SnmpArpNetworkMapDeviceDetail != null)
            {
                // A blank NetworkMapName falls back to NetworkMapDescription, which is used even
                // if it is blank too.
                newItem.Content = string.IsNullOrWhiteSpace(model.DeviceData.SnmpDetails.SnmpArpNetworkMapDeviceDetail.NetworkMapName)
                ? model.DeviceData.SnmpDetails.SnmpArpNetworkMapDeviceDetail.NetworkMapDescription
                : model.DeviceData.SnmpDetails.SnmpArpNetworkMapDeviceDetail.NetworkMapName;
            } else
            {
                newItem.Content = string.IsNullOrWhiteSpace(model.DeviceData.SnmpDetails.DeviceName) 
                ? model.DeviceData.SnmpDetails.IPAddress
                : model.DeviceData.SnmpDetails.DeviceName;
            }

            newItem.Background = new SolidColorBrush(Colors.Blue);
            newItem.ToolTip = model.DeviceData.ToolTip;
            // GenerateNewConnections later links this stored shape.
            model.DiagramShape = newItem;

            model.LabelItem = new NetworkMapDiagramShapeLabelItem(newItem, "");
            // Each shape joins the diagram as soon as it is built, before its group's grid layout
            // runs.
            _diagram.Items.Add(newItem);

            return newItem;
        }

        #endregion

        #region Printer

        private void GeneratePrinters(IList<NetworkMapDiagramItemViewModel> items)
        {
            var generics = items.Select(GeneratePrinter).ToList();
            _diagram.ApplyGridLayout(generics.Cast<DiagramItem>().ToList(), new Point(_lastContainerX, 0) + new Vector(30, 0), 1000);
            GenerateNewContainer(items, "Printer");
        }

        private DiagramItem GeneratePrinter(NetworkMapDiagramItemViewModel model)
        {
            var newItem = DiagramHelper.GetDefaultDiagramShape();
            // A blank but non-null NetworkMapName is used as it is, with no fallback to the
            // description.
            newItem.Content = model.DeviceData.SnmpDetails.SnmpArpNetworkMapDeviceDetail?.NetworkMapName;
            newItem.Background = new SolidColorBrush(Colors.Gray);
            newItem.ToolTip = model.DeviceData.ToolTip;
            model.DiagramShape = newItem;

            model.LabelItem = new NetworkMapDiagramShapeLabelItem(newItem, "");
            _diagram.Items.Add(newItem);

            return newItem;
        }

        #endregion

        #region Workstation

        private void GenerateWorkstations(IList<NetworkMapDiagramItemViewModel> items)
        {
            var generics = items.Select(GenerateWorkstation).ToList();
            _diagram.ApplyGridLayout(generics.Cast<DiagramItem>().ToList(), new Point(_lastContainerX, 0) + new Vector(30, 0), 1000);
            GenerateNewContainer(items, "Workstation");
        }

        private DiagramItem GenerateWorkstation(NetworkMapDiagramItemViewModel model)
        {
            var newItem = DiagramHelper.GetDefaultDiagramShape();
            // Same content rule as printers; only the background colour differs.
            newItem.Content = model.DeviceData.SnmpDetails.SnmpArpNetworkMapDeviceDetail?.NetworkMapName;
            newItem.Background = new SolidColorBrush(Colors.GreenYellow);
            newItem.ToolTip = model.DeviceData.ToolTip;
            model.DiagramShape = newItem;

            model.LabelItem = new NetworkMapDiagramShapeLabelItem(newItem, "");
            _diagram.Items.Add(newItem);

            return newItem;
        }

        #endregion

        #region Switch

        private void GenerateSwitches(IList<NetworkMapDiagramItemViewModel> items)
        {
            var generics = items.Select(GenerateSwitch).ToList();
            _diagram.ApplyGridLayout(generics.Cast<DiagramItem>().ToList(), new Point(_lastContainerX, 0) + new Vector(30, 0), 1000);
            GenerateNewContainer(items, "Switch");
        }

        private DiagramItem GenerateSwitch(NetworkMapDiagramItemViewModel model)
        {
            // Whatever the helper does with Orange and the name, the Background ends up DarkRed
            // because it is assigned after the shape is created.
            var newItem = DiagramHelper.GetDefaultDiagramShape(Colors.Orange, model.DeviceData.SnmpDetails.SnmpArpNetworkMapDeviceDetail?.NetworkMapName);
            newItem.ToolTip = model.DeviceData.ToolTip;
            newItem.Background = new SolidColorBrush(Colors.DarkRed);

            model.DiagramShape = newItem;

            model.LabelItem = new NetworkMapDiagramShapeLabelItem(newItem, "");
            _diagram.Items.Add(newItem);

            return newItem;
        }

        #endregion

        /// <summary>
        /// Order of zlevels: Container, Connections, Switch, Workstation, Generic, Printer, ContainerGeneric
        /// </summary>
        public void AssignZLevelsToLayoutedItems()
        {
            // Reads every entry in the view model, not only those from the last GenerateLayout
            // call; entries of any other Type keep their ZLevel. Levels are list positions: with 2
            // containers and 3 connectors, the containers get 0 and 1 and the connectors 2 to 4.
            // These replace the NextZLevel-based values given at creation.
            var allNewItems = new List<NetworkMapDiagramItemViewModel>();
            allNewItems.AddRange(_diagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.Container));
            allNewItems.AddRange(_diagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.Connector));
            allNewItems.AddRange(_diagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.Switch));
            allNewItems.AddRange(_diagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.Workstation));
            allNewItems.AddRange(_diagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.Generic));
            allNewItems.AddRange(_diagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.Printer));
            allNewItems.AddRange(_diagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.ContainerGeneric));

            foreach (var item in allNewItems)
            {
                // IndexOf scans the list for every entry, so the cost grows with the square of the
                // count, and it returns the first position if an entry appears twice.
                item.Item.ZLevel = allNewItems.IndexOf(item);
            }
        }
    }
}
