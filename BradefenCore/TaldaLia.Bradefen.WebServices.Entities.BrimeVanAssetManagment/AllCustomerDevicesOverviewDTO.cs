namespace TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment
{
    public class AllCustomerDevicesOverviewDTO
    {
        public int? CustomerSiteI3D { get; set; }

        public string CustomerSiteName { get; set; }

        public bool? HasTpmModule { get; set; }

        public string TpmVersion { get; set; }
    }
}
