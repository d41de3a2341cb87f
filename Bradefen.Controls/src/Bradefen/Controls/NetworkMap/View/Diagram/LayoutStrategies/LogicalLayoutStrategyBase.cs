/*
 * Builds the items of a logical network map on a DevExpress diagram and keeps two collections in
 * step: the diagram's items and the view model's item list. SetDiagramAndViewModel has to run
 * before any other member, since every method reads Diagram or DiagramViewModel. Segment and
 * switch methods create a shape and a label for each view model. GenerateConnections links
 * segments with connectors. CalculateContainerDimensionsAndPosition and GenerateContainer group a
 * segment's children into a container beside it. AssignZLevelsToLayoutedItems then renumbers the
 * stacking order by item type.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using Bradefen.Controls.Extensions;
using Bradefen.Controls.Extensions.Diagram;
using Bradefen.Controls.Helper;
using Bradefen.Controls.NetworkMap.Common;
using Bradefen.Controls.NetworkMap.View.Diagram.TextItems;
using Bradefen.Controls.Resources;
using Bradefen.Core.Extensions;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Bradefen.Controls.NetworkMap.View.Diagram.View;

namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
    public abstract class LogicalLayoutStrategyBase
    {
        /// <summary>
        /// Set only by SetDiagramAndViewModel. Shapes, text items and connectors are added here,
        /// while their view models go to DiagramViewModel.Items.
        /// </summary>
        protected DiagramControl Diagram;
        protected NetworkMapDiagramViewModel DiagramViewModel;

        protected void SetDiagramAndViewModel(DiagramControl diagram, NetworkMapDiagramViewModel diagramViewModel)
        {
            Diagram = diagram;
            DiagramViewModel = diagramViewModel;
        }

        /// <summary>
        /// Gives each switch an orange-red shape, a tooltip and a label that starts collapsed, so
        /// switches stay unlabelled until another step makes the label visible.
        /// </summary>
        protected virtual void GenerateSwitchShapes(IList<NetworkMapDiagramItemViewModel> items)
        {
            foreach (var network in items)
            {
                var shape = DiagramHelper.GetDefaultDiagramShape(Colors.OrangeRed);
                shape.ToolTip = network.GenerateToolTip();
                shape.SetShapeFromUri(ResourceLinks.SwitchVector, true, 2);
                network.DiagramShape = shape;

                var textItem = DiagramHelper.GetDefaultTextItemWithPositionBinding(network.DeviceData.DisplayMember, shape, false);
                network.LabelItem = new NetworkMapDiagramContentShapeLabelItem(textItem, shape)
                {
                    Visibility = Visibility.Collapsed
                };
                // Text items are added one at a time inside the loop, and the shapes are added
                // afterwards in a single batch.
                Diagram.Items.Add(textItem);
            }

            Diagram.Items.AddRange(items.Select(f => f.DiagramShape));
        }

        protected virtual void GenerateConnections(IList<NetworkMapDiagramItemViewModel> segments, ConnectorType type, ArrowDescription beginArrow, ArrowDescription endArrow)
        {
            // Holds segments whose own pass has finished. A later segment skips them, so a pair of
            // neighbours gets one connector, not one from each side.
            var linkedSegments = new HashSet<NetworkMapDiagramItemViewModel>();
            foreach (var currentSegment in segments)
            {
                var createdConnectors = new List<NetworkMapDiagramItemViewModel>();

                // Only neighbours that still need layouting and are plain segments get a
                // connector, so shapes that have been placed or grouped are left alone.
                foreach (var connectedSegment in currentSegment.ConnectedShapes.Where(f => f.NeedLayouting && f.Type == NetworkMapItemType.CIM_NetworkMapSegment && !linkedSegments.Contains(f)))
                {
                    var connector = DiagramHelper.GetDefaultDiagramConnector(type);
                    connector.EndArrow = beginArrow;
                    connector.BeginArrow = endArrow;

                    // The connector runs from the neighbour to the current segment, and the saved
                    // start and end GUIDs follow the same direction.
                    connector.BeginItem = connectedSegment.DiagramShape;
                    connector.EndItem = currentSegment.DiagramShape;

                    // Z-levels step up per connector within one segment's pass. With NextZLevel at
                    // 10, the third connector made for a segment gets 12.
                    var conectorViewModel = new NetworkMapDiagramItemViewModel(NetworkMapItemType.CIM_NetworkMapSegmentInContainer, DiagramViewModel.NextZLevel + createdConnectors.Count)
                    {
                        DiagramConnector = connector,
                        ConnectorItem =
                        {
                            FirstSaveStartDeviceGuid = connectedSegment.Item.FirstSaveGuid,
                            FirstSaveEndDeviceGuid = currentSegment.Item.FirstSaveGuid
                        },
                        NeedsSaving = true,
                        LabelItem = new NetworkMapDiagramConnectorLabelItem(connector)
                    };
                    createdConnectors.Add(conectorViewModel);

                    // A neighbour that gains a connector is shown together with its label and is
                    // flagged for saving.
                    connectedSegment.DiagramShape.Visibility = Visibility.Visible;
                    connectedSegment.LabelItem.Visibility = Visibility.Visible;
                    connectedSegment.ConnectedConnectors.Add(conectorViewModel);
                    connectedSegment.NeedsSaving = true;
                }

                // The segment is marked as linked only after its inner loop, so it still connects
                // to every neighbour not yet processed.
                linkedSegments.Add(currentSegment);
                // The neighbour gets each connector as soon as it is made, but the current segment
                // and both collections receive the whole batch at the end.
                currentSegment.ConnectedConnectors.AddRange(createdConnectors);
                DiagramViewModel.Items.AddRange(createdConnectors);
                Diagram.Items.AddRange(createdConnectors.Select(f => f.DiagramConnector));
            }
        } 

        /// <summary>
        /// Lays out the given shapes as a rowed grid and returns its size plus a top-left position
        /// that places the grid next to the segment on the chosen side, padding pixels away.
        /// </summary>
        protected virtual LayoutAppliedResults CalculateContainerDimensionsAndPosition(IList<NetworkMapDiagramItemViewModel> singleConnections, NetworkMapDiagramItemViewModel currentSegment, Direction direction = Direction.Down, int padding = 100)
        {
            // Only the width and height of this layout feed the position below; the grid itself is
            // computed from the origin.
            var layoutResults = Diagram.ApplyRowedGridLayout(singleConnections.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), new Point(0, 0));

            Point position;
            // Example for Down: a segment at (200,100) that is 60 wide and 40 high has its centre
            // at X 230. A 300×120 grid with padding 100 gets position (230−150, 100+40+100) =
            // (80,240).
            switch (direction)
            {
                case Direction.Left:
                    position = new Point(currentSegment.DiagramShape.Position.X - layoutResults.NewWidth - padding, currentSegment.DiagramShape.GetCenter().Y - layoutResults.NewHeight / 2);
                    break;
                case Direction.Up:
                    position = new Point(currentSegment.DiagramShape.GetCenter().X - layoutResults.NewWidth / 2, currentSegment.DiagramShape.Position.Y - layoutResults.NewHeight - padding);
                    break;
                case Direction.Right:
                    position = new Point(currentSegment.DiagramShape.Position.X + currentSegment.DiagramShape.Width + padding, currentSegment.DiagramShape.GetCenter().Y - layoutResults.NewHeight / 2);
                    break;
                case Direction.Down:
                    position = new Point(currentSegment.DiagramShape.GetCenter().X - layoutResults.NewWidth / 2, currentSegment.DiagramShape.Position.Y + currentSegment.DiagramShape.Height + padding);
                    break;
                default:
                    // Any value outside the four directions throws.
                    throw new ArgumentOutOfRangeException(nameof(direction), direction, null);
            }

            return new LayoutAppliedResults
            {
                Position = position,
                NewWidth = layoutResults.NewWidth,
                NewHeight = layoutResults.NewHeight
            };
        }

        /// <summary>
        /// Wraps the children in a container headed with the segment's label text and joins the
        /// container to the segment with a connector that has no end arrow.
        /// </summary>
        protected virtual void GenerateContainer(NetworkMapDiagramItemViewModel segment, IList<NetworkMapDiagramItemViewModel> children, Point position, double width, double height, ConnectorType type)
        {
            var container = DiagramHelper.GetDefaultDiagramContainer();

            container.Position = position;
            container.Width = width;
            container.Height = height;
            container.Header = segment.LabelItem.GetText();

            // The container takes NextZLevel and its connector NextZLevel + 1. NeedLayouting is
            // false on both, so GenerateConnections will not pick them up.
            var containerViewModel = new NetworkMapDiagramItemViewModel(NetworkMapItemType.CIM_NetworkMapSegmentContainer, DiagramViewModel.NextZLevel)
            {
                DiagramContainer = container,
                NeedsSaving = true,
                NeedLayouting = false,
                LabelItem = new NetworkMapDiagramContainerLabelItem(container)
            };

            var drawing = DiagramHelper.GetDefaultDiagramConnector(type);
            var connectorViewModel = new NetworkMapDiagramItemViewModel(NetworkMapItemType.CIM_NetworkMapSegmentInContainer, DiagramViewModel.NextZLevel + 1)
            {
                DiagramConnector = drawing,
                NeedsSaving = true,
                NeedLayouting = false,
                ConnectorItem =
                {
                    FirstSaveStartDeviceGuid = containerViewModel.Item.FirstSaveGuid,
                    FirstSaveEndDeviceGuid = segment.Item.FirstSaveGuid
                },
                LabelItem = new NetworkMapDiagramConnectorLabelItem(drawing)
            };

            drawing.BeginItem = container;
            drawing.EndItem = segment.DiagramShape;
            drawing.EndArrow = null;

            // Each child records the container, the segment and the joining connector. It becomes
            // visible and is taken out of later layouting, so it will not also get its own
            // segment-to-segment connector.
            foreach (var child in children)
            {
                child.ConnectedShapes.Add(containerViewModel);
                child.ConnectedShapes.Add(segment);
                child.ConnectedConnectors.Add(connectorViewModel);
                child.DiagramShape.Visibility = Visibility.Visible;
                child.LabelItem.Visibility = Visibility.Visible;
                child.NeedsSaving = true;
                child.NeedLayouting = false;
            }

            containerViewModel.ConnectedShapes.Add(containerViewModel);
            containerViewModel.ContainerChildren.AddRange(children);
            segment.ConnectedConnectors.Add(connectorViewModel);
            segment.ConnectedShapes.Add(containerViewModel);

            // The connector view model and its drawing are added before the container view model
            // and the container.
            DiagramViewModel.Items.Add(connectorViewModel);
            Diagram.Items.Add(drawing);
            DiagramViewModel.Items.Add(containerViewModel);
            Diagram.Items.Add(container);
        }

        /// <summary>
        /// Same pattern as GenerateSwitchShapes, but with a dark-gray shape and the item's text as
        /// the label, which is left at its default visibility.
        /// </summary>
        protected virtual void GenerateSegmentShapes(IList<NetworkMapDiagramItemViewModel> segments)
        {
            foreach (var segment in segments)
            {
                var shape = DiagramHelper.GetDefaultDiagramShape(Colors.DarkGray);
                shape.ToolTip = segment.GenerateToolTip();
                shape.SetShapeFromUri(ResourceLinks.NetworkSegmentVector, true, 3);
                segment.DiagramShape = shape;

                var textItem = DiagramHelper.GetDefaultTextItemWithPositionBinding(segment.Item.Text, shape, true);
                segment.LabelItem = new NetworkMapDiagramContentShapeLabelItem(textItem, shape);

                Diagram.Items.Add(textItem);
            }

            Diagram.Items.AddRange(segments.Select(f => f.DiagramShape));
        }

        /// <summary>
        /// Renumbers ZLevel by list position after grouping the items by type: containers first,
        /// then in-container connectors, switches, HTTP services, segments, the following type, and
        /// server entries. With two containers and three connectors, the containers get 0 and 1 and
        /// the connectors 2 to 4. Items of any other type keep their current ZLevel.
        /// </summary>
        public void AssignZLevelsToLayoutedItems()
        {
            var items = new List<NetworkMapDiagramItemViewModel>();

            items.AddRange(DiagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.CIM_NetworkMapSegmentContainer));
            items.AddRange(DiagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.CIM_NetworkMapSegmentInContainer));
            items.AddRange(DiagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.CIM_EthernetSwitch));
            items.AddRange(DiagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.CIM_HTTPService));
            items.AddRange(DiagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.CIM_NetworkMapSegment));
            items.AddRange(DiagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.CIM_IPVShouldBeConnectedTo));
            items.AddRange(DiagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.MyTaldaLia_Bradefen_Server_NetworkMapServerEntry));

            foreach (var item in items)
            {
                item.Item.ZLevel = items.IndexOf(item);
            }
        }
    }
}
