/*
 * Declaration order sets the values: CustomerI3D is 0 and CustomerName is 1.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum CustomerSelectionEnums
    {
        CustomerI3D,
        CustomerName
    }
}
