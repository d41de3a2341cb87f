/*
 * Eleven members, 0 to 10: four plain fields, then seven with the Entity_ prefix, four of which
 * repeat the plain names.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum SqlServerEnums
    {
        ServerName,
        Username,
        Password,
        UseSqlServerAuthentification,
        Entity_InstanceName,
        Entity_IsClustred,
        Entity_ServerName,
        Entity_Username,
        Entity_Password,
        Entity_UseSqlServerAuthentification,
        Entity_Version
    }
}
