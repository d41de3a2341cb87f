/*
 * Six members, 0 to 5; ToString returns each name exactly as written.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum InventoryConfigGenericEnums
    {
        InventoryItems,
        InventoryItem,
        InventoryName,
        Items,
        Item,
        ItemName
    }
}
