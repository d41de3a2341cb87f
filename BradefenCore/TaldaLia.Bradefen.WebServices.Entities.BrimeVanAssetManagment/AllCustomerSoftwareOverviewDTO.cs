namespace TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment
{
    public class AllCustomerSoftwareOverviewDTO
    {

        public int? CustomerSiteI3D { get; set; }

        public string CustomerSiteName { get; set; }
    }
}
