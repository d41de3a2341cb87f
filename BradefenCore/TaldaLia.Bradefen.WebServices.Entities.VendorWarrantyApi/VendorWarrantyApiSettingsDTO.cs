namespace TaldaLia.Bradefen.WebServices.Entities.VendorWarrantyApi
{
    public class VendorWarrantyApiSettingsDTO
    {
        public int I3D { get; set; }

        public string Token { get; set; }

        public VendorWarrantyApiSettingsType VendorType { get; set; }
    }
}
