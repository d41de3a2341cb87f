/*
 * Extension helpers for DevExpress diagram connectors. They attach a connector between two items
 * and turn its point collection into integer drawing points. They also pick a connector type or
 * end arrow by name from the library's registered lists. A blank name falls back to a straight
 * connector or no arrow, and a name with no match leaves the property as it was.
 */
using System.Collections.Generic;
using Bradefen.Controls.NetworkMap.View.Diagram;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;

namespace Bradefen.Controls.Extensions.Diagram
{
    using Point = System.Windows.Point;

    public static class DiagramConnectorExtensions
    {
        /// <summary>
        /// Returns the same connector instance so the call can be chained with further setup.
        /// </summary>
        public static DiagramConnector SetConnection(this DiagramConnector self, DiagramItem startItem, DiagramItem endItem)
        {
            self.BeginItem = startItem;
            self.EndItem = endItem;

            return self;
        }

        public static IEnumerable<System.Drawing.Point> ToEnumerable(this DiagramPointCollection self)
        {
            foreach (Point currentPoint in self)
            {
                // Convert.ToInt32 rounds half to even, so X = 2.5 becomes 2 and X = 3.5 becomes 4;
                // points are produced lazily as the caller enumerates.
                yield return new System.Drawing.Point(System.Convert.ToInt32(currentPoint.X), System.Convert.ToInt32(currentPoint.Y));
            }
        }

        public static void SetConnectorType(this DiagramConnector self, string typeName)
        {
            if (string.IsNullOrWhiteSpace(typeName))
            {
                self.Type = ConnectorType.Straight;
                return;
            }

            // The loop has no break, so if several registered types share the name the last one
            // wins.
            foreach (ConnectorType connectorType in ConnectorType.RegisteredTypes)
            {
                if (connectorType.TypeName == typeName)
                {
                    self.Type = connectorType;
                }
            }
        }

        public static void SetEndArrow(this DiagramConnector self, string arrowName)
        {
            if (string.IsNullOrWhiteSpace(arrowName))
            {
                self.EndArrow = null;
                return;
            }

            // As with connector types, a later arrow with the same name overrides an earlier
            // match, and no match keeps the current EndArrow.
            foreach (ArrowDescription arrow in ArrowDescriptions.Arrows)
            {
                if (arrow.Name == arrowName)
                {
                    self.EndArrow = arrow;
                }
            }
        }
    }
}
