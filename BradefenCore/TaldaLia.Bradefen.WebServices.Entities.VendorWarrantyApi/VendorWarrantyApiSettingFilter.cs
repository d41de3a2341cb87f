namespace TaldaLia.Bradefen.WebServices.Entities.VendorWarrantyApi
{
    public class VendorWarrantyApiSettingFilter
    {
    }
}
