/*
 * Six members numbered 0 to 5, from Ip to Notification.
 */
namespace DocuBoard.Contracts.Inventory.Enums
{
    public enum EvteToEnums
    {
        Ip,
        IsLocalLogin,
        LocalUsername,
        LocalPassword,
        ConnectionSuccessful,
        Notification
    }
}
