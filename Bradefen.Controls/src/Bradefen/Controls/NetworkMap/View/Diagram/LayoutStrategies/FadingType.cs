/*
 * Whether a layout fades items: none or fading.
 */
namespace Bradefen.Controls.NetworkMap.View.Diagram.LayoutStrategies
{
	public enum FadingType
	{
		None,
		Fading
	}
}
