/*
 * Two members: Class is 0 and ClassFilter is 1.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum ActiveDirectoryEnums
    {
        Class,
        ClassFilter
    }
}
