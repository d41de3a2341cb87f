/*
 * Login fields in order: DomainName 0, UserName 1, Password 2.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum ActiveDirectoryLoginEnums
    {
        DomainName,
        UserName,
        Password
    }
}
