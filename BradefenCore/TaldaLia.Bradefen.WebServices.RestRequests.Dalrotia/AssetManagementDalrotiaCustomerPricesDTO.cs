namespace TaldaLia.Bradefen.WebServices.RestRequests.Dalrotia
{
    public class AssetManagementDalrotiaCustomerPricesDTO
    {
    }
}
