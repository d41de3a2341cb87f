/*
 * Active Directory object classes numbered 0 to 7 in declaration order, with User first.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum ActiveDirectoryClassEnums
    {
        User,
        Group,
        Contact,
        Computer,
        Volume,
        InetOrgPerson,
        ForeignSecurityPrincipal,
        Builtindomain
    }
}
