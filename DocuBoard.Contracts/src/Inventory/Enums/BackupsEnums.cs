/*
 * Nine members, 0 to 8; ToString yields names such as Server_CustomerI3D, underscore included.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum BackupsEnums
    {
        Username,
        Password,
        Server_CustomerI3D,
        Server_DatabaseName,
        Server_DeviceName,
        Server_InstanceName,
        Server_ServerI3D,
        Server_InstanceI3D,
        Server_DatabaseI3D
    }
}
