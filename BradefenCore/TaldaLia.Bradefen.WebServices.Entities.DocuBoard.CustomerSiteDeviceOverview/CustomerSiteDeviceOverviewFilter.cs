namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview
{
    public class CustomerSiteDeviceOverviewFilter
    {
    }
}
