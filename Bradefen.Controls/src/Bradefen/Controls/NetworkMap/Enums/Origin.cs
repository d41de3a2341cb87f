/*
 * Three origin values: generated, modified generated and manual.
 */
namespace Bradefen.Controls.NetworkMap.Enums
{
	public enum Origin
	{
		Generated,
		ModifiedGenerated,
		Manual
	}
}
