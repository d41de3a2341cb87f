/*
 * Names the two directions: horizontal and vertical.
 */
namespace Bradefen.Controls.NetworkMap.Enums
{
	public enum Direction
	{
		Horizontal,
		Vertical
	}
}
