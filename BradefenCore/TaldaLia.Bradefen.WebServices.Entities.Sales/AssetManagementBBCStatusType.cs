namespace TaldaLia.Bradefen.WebServices.Entities.Sales
{
    public enum AssetManagementBBCStatusType
    {
        Undefined
    }
}
