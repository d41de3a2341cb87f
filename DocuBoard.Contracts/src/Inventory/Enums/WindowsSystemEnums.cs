/*
 * Declaration order sets the values: DisplayName 0, HostName 1, IpAddress 2, IsAvailable 3.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum WindowsSystemEnums
    {
        DisplayName,
        HostName,
        IpAddress,
        IsAvailable
    }
}
