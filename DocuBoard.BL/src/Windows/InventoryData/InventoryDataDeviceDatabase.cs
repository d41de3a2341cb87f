/*
 * Declares an empty public class that has no members.
 */
namespace DocuBoard.BL.Windows.InventoryData
{
	public class InventoryDataDeviceDatabase
	{
	}
}
