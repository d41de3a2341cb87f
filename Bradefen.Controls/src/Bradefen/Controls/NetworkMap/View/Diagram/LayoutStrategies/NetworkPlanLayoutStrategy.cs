/*
 * Lays out a network-plan diagram from switch items and the IP segments discovered from them.
 * Segment shapes go in two rows, at Y 0 and Y 1500. Switches that link more than one segment go in
 * a row between them, at Y 750, centred under the first segment row. Devices hanging off only one
 * segment are gridded into a container beside that segment. The private layout steps share the
 * segment results, so LayoutSegments must run before LayoutSwitches and LayoutGroups.
 */
using Bradefen.Controls.NetworkMap.Common;
using Bradefen.Core.Extensions;
using Bradefen.Controls.Extensions.Diagram;
using Bradefen.Controls.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
	public class NetworkPlanLayoutStrategy : LogicalLayoutStrategyBase, ILayoutStrategy
	{
		/// <summary>
		/// Set by LayoutSegments and read by LayoutSwitches and LayoutGroups, so it is only valid
		/// after LayoutSegments has run.
		/// </summary>
		private LayoutAppliedResults _segmentsLayoutResults;

		public HighlightType HightLightType => HighlightType.Connectors;

		public FadingType FadingType => FadingType.Fading;

		public string DisplayName => "Netzwerkplan";

		public ConnectorType DefaultConnectorType => ConnectorType.RightAngle;

		public ArrowDescription DefaultConnectorEndArrow => null;

		public ArrowDescription DefaultConnectorBeginArrow => null;

		public bool IsActive => true;

		public bool UseExtendedRouting => true;

		public void GenerateLayout(DiagramControl diagram, NetworkMapDiagramViewModel diagramViewModel, IList<NetworkMapDiagramItemViewModel> items)
		{
			SetDiagramAndViewModel(diagram, diagramViewModel);

			// Matches the asset type exactly, so any other spelling or casing is left out of the
			// plan.
			List<NetworkMapDiagramItemViewModel> switches = items.Where(f => f.DeviceData.AssetType == "Switch").ToList();

			IList<NetworkMapDiagramItemViewModel> networkSegments = IPSegmentHelper.DiscoverSegments(switches);
			networkSegments = networkSegments.OrderBy(f => f.ConnectedShapes.Count).ToList();

			// Segments join the view model items here so that the NeedsSaving filtering at the end
			// also covers them.
			DiagramViewModel.Items.AddRange(networkSegments);

			GenerateSwitchShapes(switches);
			GenerateSegmentShapes(networkSegments);

			LayoutSegments(networkSegments);

			// Only switches linked to two or more Network items belong in the middle row between
			// the segment rows.
			List<NetworkMapDiagramItemViewModel> presortedSwitches = switches.Where(f => f.ConnectedShapes.Where(g => g.Type == NetworkMapItemType.Network).ToList().Count > 1).ToList();

			LayoutSwitches(presortedSwitches);

			LayoutGroups(networkSegments);

			GenerateConnections(networkSegments, DefaultConnectorType, DefaultConnectorBeginArrow, DefaultConnectorEndArrow);

			// This reads the old item collection, so it must run before the collection is replaced
			// on the next line.
			Diagram.Items.RemoveRange(DiagramViewModel.Items.Where(f => !f.NeedsSaving).Select(f => f.DiagramShape));

			DiagramViewModel.Items = new System.Collections.ObjectModel.ObservableCollection<NetworkMapDiagramItemViewModel>(DiagramViewModel.Items.Where(f => f.NeedsSaving));
		}

		private void LayoutSegments(IList<NetworkMapDiagramItemViewModel> segments)
		{
			List<NetworkMapDiagramItemViewModel> segmentsOrdered = segments.OrderByMiddleHighest(f => f.ConnectedShapes.Count).ToList();

			List<NetworkMapDiagramItemViewModel> firstRow = segmentsOrdered.Half().OrderByMiddleHighest(f => f.ConnectedShapes.Count).ToList();
			List<NetworkMapDiagramItemViewModel> secondRow = segmentsOrdered.SecondHalf().OrderByMiddleHighest(f => f.ConnectedShapes.Count).ToList();

			var firstLayoutResults = Diagram.ApplyRow(firstRow.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), new Point(0, 0), 200, Direction.Left);
			// Width and height are taken from the first row only; the second row contributes just
			// its position.
			var secondLayoutResults = Diagram.ApplyRow(secondRow.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), new Point(0, 1500), 200, Direction.Left);

			this._segmentsLayoutResults = new LayoutAppliedResults()
			{
				NewWidth = firstLayoutResults.NewWidth,
				NewHeight = firstLayoutResults.NewHeight,
				RowPositions = new List<Point>()
				{
					firstLayoutResults.Position,
					secondLayoutResults.Position
				}
			};
		}

		private void LayoutSwitches(IList<NetworkMapDiagramItemViewModel> items)
		{
			items = items.OrderByMiddleHighest(f => f.ConnectedShapes.Count).ToList();

			List<DiagramItem> list = items.Select(f => f.DiagramShape as DiagramItem).ToList();

			// This first pass at X 0 only measures the row width, and the next call repositions
			// the row.
			var sizes = Diagram.ApplyAlternatingRow(list, new Point(0, 750), 300, 150, true);
			// Centres the switch row under the first segment row: with row X 0, segment width 2000
			// and switch width 600, the row starts at X 700.
			Diagram.ApplyAlternatingRow(list, new Point(this._segmentsLayoutResults.RowPositions.First().X + this._segmentsLayoutResults.NewWidth / 2 - sizes.NewWidth / 2, 750), 300, 150, true);
		}

		private void LayoutGroups(IList<NetworkMapDiagramItemViewModel> segments)
		{
			foreach (var segment in segments)
			{
				List<NetworkMapDiagramItemViewModel> devicesOfSegmentWithoutChildren = segment.ConnectedShapes.Where(f => f.Type == NetworkMapItemType.Device).Where(f => f.ConnectedShapes.Count == 1).ToList();

				if (devicesOfSegmentWithoutChildren.IsEmpty())
					continue;

				// Segments in the top row grow their device group downward, and segments in the
				// bottom row grow it upward, toward the switches in the middle.
				Direction direction = segment.DiagramShape.Position.Y == this._segmentsLayoutResults.RowPositions.First().Y ? Direction.Down : Direction.Up;

				var layoutSizes = CalculateContainerDimensionsAndPosition(devicesOfSegmentWithoutChildren, segment, direction, 100);

				Diagram.ApplyRowedGridLayout(devicesOfSegmentWithoutChildren.Select(f => f.DiagramShape).Cast<DiagramItem>().ToList(), layoutSizes.Position, 2, 100, 100, 0);

				// The container is padded by 20 on each side, so 40 is added to both the width and
				// the height.
				this.GenerateContainer(segment, devicesOfSegmentWithoutChildren, new Point(layoutSizes.Position.X - 20, layoutSizes.Position.Y - 20),
						layoutSizes.NewWidth + 40, layoutSizes.NewHeight + 40, DefaultConnectorType);
			}
		}
	}
}
