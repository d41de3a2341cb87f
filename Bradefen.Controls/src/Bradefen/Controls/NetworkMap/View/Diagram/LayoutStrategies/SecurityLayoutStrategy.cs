/*
 * Builds the security diagram. Segments are discovered from all items, their connections are
 * cleared, and they are flagged NeedsSaving so they survive the final filter. Segment shapes are
 * created and laid out in two rows, and the row results are kept in a field. Each item's SNMP
 * address is then parsed and checked against every segment's subnet. The view model keeps only
 * NeedsSaving items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using Bradefen.Controls.Extensions.Diagram;
using Bradefen.Controls.Helper;
using Bradefen.Controls.NetworkMap.Common;
using Bradefen.Controls.NetworkMap.View.Diagram.Diagram;
using Bradefen.Core.Extensions;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;

namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
    public class SecurityLayoutStrategy : LogicalLayoutStrategyBase, ILayoutStrategy
    {
        /// <summary>
        /// Set by LayoutSegments with the first row's size and both rows' positions.
        /// </summary>
        private LayoutAppliedResults _segmentsLayoutResults;
        public HighlightType HightLightType { get; } = HighlightType.Connectors;
        public FadingType FadingType { get; } = FadingType.Fading;
        public string DisplayName { get; } = "Security";
        public ConnectorType DefaultConnectorType { get; } = ConnectorType.Straight;
        public ArrowDescription DefaultConnectorEndArrow { get; } = ArrowDescriptions.Filled90;
        public ArrowDescription DefaultConnectorBeginArrow { get; } = null;
        /// <summary>
        /// This strategy reports itself inactive and without extended routing.
        /// </summary>
        public bool IsActive { get; } = false;
        public bool UseExtendedRouting { get; } = false;

        public void GenerateLayout(DiagramControl diagram, NetworkMapDiagramViewModel diagramViewModel, IList<NetworkMapDiagramItemViewModel> items)
        {
            SetDiagramAndViewModel(diagram, diagramViewModel);

            var segments = IPSegmentHelper.DiscoverSegments(items);
            // Connection lists are cleared before layout, so every segment has a count of zero
            // when LayoutSegments orders them.
            segments.ForEach(f => f.ConnectedShapes.Clear());
            segments.ForEach(f => f.NeedsSaving = true);
            DiagramViewModel.Items.AddRange(segments);
            GenerateSegmentShapes(segments);
            LayoutSegments(segments);
            GenerateConnectedDevices(items, segments);

            DiagramViewModel.Items = DiagramViewModel.Items.Where(f => f.NeedsSaving).ToObservableCollection();
        }

        private void GenerateConnectedDevices(IList<NetworkMapDiagramItemViewModel> allItems, IList<NetworkMapDiagramItemViewModel> segments)
        {
            foreach (var segment in segments)
            {
                // IPAddress.Parse throws on a malformed subnet address or mask, which stops layout
                // generation.
                var baseIp = IPAddress.Parse(segment.SegmentItem.SubnetAddress);
                var subnetmask = IPAddress.Parse(segment.SegmentItem.SubnetMask);

                foreach (var device in allItems)
                {
                    var deviceAddress = IPAddress.Parse(device.DeviceData.SnmpDetails.IPAddress);
                    // Membership is tested against the broadcast address derived from the segment
                    // base and mask, using the same mask.
                    var segmentInSameSubnet = deviceAddress.IsInSameSubnet(baseIp.GetBroadcastAddress(subnetmask), subnetmask);
                }
            }
        }

        private void LayoutSegments(IList<NetworkMapDiagramItemViewModel> segments)
        {
            // Segments are ordered with the highest counts in the middle, split into halves, and
            // each half is reordered the same way.
            var orderedSegments = segments.OrderByMiddleHighest(f => f.ConnectedShapes.Count).ToList();
            var firstOrderedSegments = orderedSegments.Half().OrderByMiddleHighest(f => f.ConnectedShapes.Count).ToList();
            var secondOrderedSegments = orderedSegments.SecondHalf().OrderByMiddleHighest(f => f.ConnectedShapes.Count).ToList();

            // The first half forms a row from the origin, and the second half forms a row starting
            // 1500 below it, both going right with spacing 400.
            var firstRowResult = Diagram.ApplyRow(firstOrderedSegments.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), new Point(0, 0), 400, Direction.Right);
            var secondRowResult = Diagram.ApplyRow(secondOrderedSegments.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), new Point(0, 1500), 400, Direction.Right);

            // Width and height come from the first row only, while both rows' start positions are
            // kept.
            _segmentsLayoutResults = new LayoutAppliedResults
            {
                NewWidth = firstRowResult.NewWidth,
                NewHeight = firstRowResult.NewHeight,
                RowPositions = new List<Point> { firstRowResult.Position, secondRowResult.Position }
            };
        }
    }
}
