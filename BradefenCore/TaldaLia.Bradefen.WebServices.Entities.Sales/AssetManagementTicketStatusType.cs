namespace TaldaLia.Bradefen.WebServices.Entities.Sales
{
    public enum AssetManagementTicketStatusType
    {
        Undefined
    }
}
