namespace DocuBoard.Inventory.Common
{
    /// <summary>
    /// Shared members of the inventory module that callers import with `using static`
    /// (ActiveDirectoryService). None of its members is used yet.
    /// </summary>
    public static class InventoryCommon
    {
    }
}
