/*
 * A layout choice that builds nothing: generating a layout only empties the view model's item
 * list, and z-level assignment does nothing.
 */
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;
using System.Collections.Generic;

namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
    public class EmptyLayoutStrategy : ILayoutStrategy
    {
        public HighlightType HightLightType => HighlightType.ConnectorsAndShapes;
        public FadingType FadingType => FadingType.Fading;

        public string DisplayName => "Leer";

        public ConnectorType DefaultConnectorType => ConnectorType.Straight;
        public ArrowDescription DefaultConnectorEndArrow => null;
        public ArrowDescription DefaultConnectorBeginArrow => null;

        public bool IsActive => true;
        public bool UseExtendedRouting => false;

        public void GenerateLayout(DiagramControl diagram, NetworkMapDiagramViewModel diagramViewModel, IList<NetworkMapDiagramItemViewModel> items)
        {
            // Only the view model entries are cleared; shapes already in the diagram control are
            // left as they are, and nothing new is created.
            diagramViewModel.Items.Clear();
        }

        public void AssignZLevelsToLayoutedItems()
        {
        }
    }
}
