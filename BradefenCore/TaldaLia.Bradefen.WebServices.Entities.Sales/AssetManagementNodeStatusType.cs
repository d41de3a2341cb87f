namespace TaldaLia.Bradefen.WebServices.Entities.Sales
{
    public enum AssetManagementNodeStatusType
    {
        Undefined
    }
}
