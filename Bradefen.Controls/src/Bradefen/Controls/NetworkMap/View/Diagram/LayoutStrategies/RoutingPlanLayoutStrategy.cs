/*
 * Builds the routing plan diagram from switch items only. Segments are discovered from the
 * switches and added to the view model. Switch and segment shapes are then created, and segments
 * are placed on three circles by how many shapes each connects. Connectors are generated next,
 * then switches are placed. Switches that hang off a single segment are unlinked and packed into a
 * padded container beside it. Clients are then lined up to the right of the segments. Last, items
 * not flagged NeedsSaving are removed from both the diagram and the view model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using Bradefen.Controls.Extensions;
using Bradefen.Controls.Extensions.Diagram;
using Bradefen.Controls.Helper;
using Bradefen.Controls.NetworkMap.Common;
using Bradefen.Controls.NetworkMap.View.Diagram.Diagram;
using Bradefen.Core.Extensions;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Layout;
using DevExpress.Xpf.Diagram;

namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
    public class RoutingPlanLayoutStrategy : LogicalLayoutStrategyBase, ILayoutStrategy
    {
        #region Interface Implementation

        public HighlightType HightLightType { get; } = HighlightType.Connectors;

        public FadingType FadingType { get; } = FadingType.Fading;
        public string DisplayName { get; } = "Routing Plan";
        public ConnectorType DefaultConnectorType { get; } = ConnectorType.Straight;
        public ArrowDescription DefaultConnectorBeginArrow { get; } = null;
        public ArrowDescription DefaultConnectorEndArrow { get; } = null;
        /// <summary>
        /// Unlike the security strategy, this one is active and uses extended routing.
        /// </summary>
        public bool IsActive { get; } = true;
        public bool UseExtendedRouting { get; } = true;

        public void GenerateLayout(DiagramControl diagram, NetworkMapDiagramViewModel diagramViewModel, IList<NetworkMapDiagramItemViewModel> items)
        {
            #region Foundation

            SetDiagramAndViewModel(diagram, diagramViewModel);

            // Only items whose AssetType is exactly "Switch" take part; all other devices are
            // ignored by this strategy.
            var switches = items.Where(f => f.DeviceData.AssetType == "Switch").ToList();

            var segments = IPSegmentHelper.DiscoverSegments(switches);
            DiagramViewModel.Items.AddRange(segments);
            // Shapes must exist before any layout call, and connections are generated after
            // segments are placed but before switches are positioned and dead ends are pruned.
            GenerateSwitchShapes(switches);
            GenerateSegmentShapes(segments);
            LayoutSegments(segments);
            GenerateConnections(segments, DefaultConnectorType, DefaultConnectorBeginArrow, DefaultConnectorEndArrow);
            LayoutSwitches(segments);

            #endregion

            // Shapes of unsaved items are taken off the canvas first, then the view model list is
            // replaced by a new collection that keeps only NeedsSaving items.
            Diagram.Items.RemoveRange(DiagramViewModel.Items.Where(f => !f.NeedsSaving).Select(f => f.DiagramShape));
            DiagramViewModel.Items = DiagramViewModel.Items.Where(f => f.NeedsSaving).ToObservableCollection();
        }
        #endregion

        private void LayoutSegments(IList<NetworkMapDiagramItemViewModel> segments)
        {
            // Segments are grouped by connection count: 12 connections goes to the first circle
            // (settings 100), 5 to the second (300), and exactly 1 to the third (600). A segment
            // with none is in no group and is not placed here.
            var orderedHighSegments = segments.Where(f => f.ConnectedShapes.Count >= 10).ToList();
            var orderedLowSegments = segments.Where(f => f.ConnectedShapes.Count > 1 && f.ConnectedShapes.Count < 10).ToList();
            var orderedOneSegments = segments.Where(f => f.ConnectedShapes.Count == 1).ToList();
            var center = DiagramHelper.GetDefaultDiagramShape();
            center.Position = new Point(0, 0);
            Diagram.ApplyCircularLayoutWithCenter(orderedHighSegments.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), center, new CircularLayoutSettings(100));
            Diagram.ApplyCircularLayoutWithCenter(orderedLowSegments.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), center, new CircularLayoutSettings(300));
            Diagram.ApplyCircularLayoutWithCenter(orderedOneSegments.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), center, new CircularLayoutSettings(600));
        }

        private void LayoutSwitches(IList<NetworkMapDiagramItemViewModel> segments)
        {
            // Only devices on segments with more than one connection are positioned, and a device
            // linked to several such segments is visited once per segment.
            foreach (var item in segments.Where(f => f.ConnectedShapes.Count > 1).SelectMany(f => f.ConnectedShapes).Where(f => f.Type == NetworkMapItemType.Device))
            {
                item.DiagramShape.SetPositionByConnections(false);
            }

            HandleDeadEnds(segments);
        }

        private void HandleDeadEnds(IList<NetworkMapDiagramItemViewModel> segments)
        {
            foreach (var segment in segments)
            {
                // A dead-end switch is a device on this segment with exactly one connected shape.
                var deadEndSwitches = segment.ConnectedShapes.Where(f => f.Type == NetworkMapItemType.Device).Where(f => f.ConnectedShapes.Count == 1).ToList();
                if (!deadEndSwitches.IsEmpty())
                {
                    foreach (var es in deadEndSwitches)
                    {
                        // First throws if the switch has no connectors; the connector is dropped
                        // from the diagram, the view model, and the switch's own list.
                        var cc = es.ConnectedConnectors.First();
                        Diagram.Items.Remove(cc.DiagramConnector);
                        DiagramViewModel.Items.Remove(cc);
                        es.ConnectedConnectors.Remove(cc);
                    }

                    var results = CalculateContainerDimensionsAndPosition(deadEndSwitches, segment);
                    Diagram.ApplyRowedGridLayout(deadEndSwitches.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), results.Position, rowCount: 2);
                    // The container is padded by 20 on every side. For example, a grid at
                    // (500,300) sized 200x100 gives a container at (480,280) sized 240x140.
                    GenerateContainer(segment, deadEndSwitches, new Point(results.Position.X - 20, results.Position.Y - 20), results.NewWidth + 40, results.NewHeight + 40, DefaultConnectorType);
                }
            }

            // Clients are lined up 100 to the right of the right edge of the rightmost segment,
            // starting at the topmost segment's Y. Nothing is lined up if there are no segments.
            if (segments.Count == 0)
            {
                return;
            }

            // The reference segment is the one with the largest left X, and x is its right edge.
            var newItem = segments.Select(f => f.DiagramShape).OrderByDescending(f => f.Position.X).First();
            var x = newItem.Position.X + newItem.Width;
            var y = segments.Select(f => f.DiagramShape).Min(f => f.Position.Y);

            var clients = DiagramViewModel.Items.Where(f => f.Type == NetworkMapItemType.Client).ToList();
            Diagram.ApplyRow(clients.Select(f => f.DiagramContainer).Cast<DiagramItem>().ToList(), new Point(x + 100, y));
            clients.ForEach(f =>
            {
                // After each client container moves, its children are repositioned relative to the
                // new container position with a spacing of 20.
                f.UpdateChildrenPositions(f.DiagramContainer.Position, 20);
            });
        }
    }
}
