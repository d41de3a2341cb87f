/*
 * Declaration order sets the values: Ip 0, Username 1, Password 2, Domain 3.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum HyperVEnums
    {
        Ip,
        Username,
        Password,
        Domain
    }
}
