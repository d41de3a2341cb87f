/*
 * Lists five Active Directory object kinds: user, computer, group, structure and catalog.
 */
namespace DocuBoard.Contracts.ActiveDirectory.Enums
{
    public enum ActiveDirectoryObjectType
    {
        User,
        Computer,
        Group,
        Structure,
        Catalog
    }
}
