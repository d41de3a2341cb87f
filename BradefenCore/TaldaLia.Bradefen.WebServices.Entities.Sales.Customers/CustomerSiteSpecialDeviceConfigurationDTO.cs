namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerSiteSpecialDeviceConfigurationDTO
    {
        public int? CustomerSiteI3D { get; set; }
    }
}
