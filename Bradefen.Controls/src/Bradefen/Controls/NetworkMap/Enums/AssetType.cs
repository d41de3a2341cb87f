/*
 * Asset kinds pinned to explicit values 0 to 4.
 */
namespace Bradefen.Controls.NetworkMap.Enums
{
	public enum AssetType
	{
		Generic = 0,
		Printer = 1,
		Workstation = 2,
		Switch = 3,
		Undefined = 4,
	}
}
