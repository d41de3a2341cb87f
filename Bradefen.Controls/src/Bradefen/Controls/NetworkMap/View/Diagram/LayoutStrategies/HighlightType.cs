/*
 * Three highlight levels: none, connectors only, or connectors and shapes.
 */
namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
	public enum HighlightType
	{
		None,
		Connectors,
		ConnectorsAndShapes
	}
}
