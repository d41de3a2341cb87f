namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class UpdateCustomerSiteSpecialDeviceRequest
    {
        public int? CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public int? DeviceI3D { get; set; }

        public object Role { get; set; }
    }
}
