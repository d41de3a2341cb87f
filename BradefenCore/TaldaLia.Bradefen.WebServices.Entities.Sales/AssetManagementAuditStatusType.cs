namespace TaldaLia.Bradefen.WebServices.Entities.Sales
{
    public enum AssetManagementAuditStatusType
    {
        Undefined
    }
}
