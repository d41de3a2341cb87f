namespace TaldaLia.Bradefen.WebServices.Entities.Logos
{
    public class GetCustomerPreviewDTOsRequest
    {
    }
}
