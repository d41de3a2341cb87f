using Bradefen.Interfaces.DocuBoard.Device;

namespace TaldaLia.Bradefen.WebServices.Entities.Sales.Customers
{
    public class CustomerSiteSpecialDeviceDTO
    {
        public int? CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public int DeviceI3D { get; set; }

        public CustomerSiteSpecialDeviceRole Role { get; set; }
    }
}
