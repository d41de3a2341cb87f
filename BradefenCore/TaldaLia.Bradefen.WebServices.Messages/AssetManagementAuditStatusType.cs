namespace TaldaLia.Bradefen.WebServices.Messages
{
    public enum AssetManagementAuditStatusType
    {
        Undefined
    }
}
