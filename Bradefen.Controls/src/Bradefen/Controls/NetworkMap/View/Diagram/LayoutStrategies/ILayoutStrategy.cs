/*
 * Describes a diagram layout strategy. GenerateLayout works on a DevExpress DiagramControl with
 * the given item view models. Read-only properties report routing, highlighting, fading, display
 * name, default connector and arrows, and whether the strategy is active. Assigning z-levels is a
 * separate call.
 */
using System.Collections.Generic;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;

namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
	public interface ILayoutStrategy
	{
		void GenerateLayout(DiagramControl diagram, NetworkMapDiagramViewModel diagramViewModel,
			IList<NetworkMapDiagramItemViewModel> items);

		bool UseExtendedRouting { get; }
		HighlightType HightLightType { get; }
		FadingType FadingType { get; }

		string DisplayName { get; }

		ConnectorType DefaultConnectorType { get; }
		ArrowDescription DefaultConnectorEndArrow { get; }
		ArrowDescription DefaultConnectorBeginArrow { get; }
		bool IsActive { get; }

		void AssignZLevelsToLayoutedItems();
	}
}
