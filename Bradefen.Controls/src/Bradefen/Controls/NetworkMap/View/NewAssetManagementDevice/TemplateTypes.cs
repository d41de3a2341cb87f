/*
 * Template kinds with explicit values 0 to 3: building, level, room and server rack.
 */
namespace Bradefen.Controls.NetworkMap.View.NewAssetManagementDevice
{
	public enum TemplateTypes
	{
		Building = 0,
		Level = 1,
		Room = 2,
		ServerRack = 3
	}
}
