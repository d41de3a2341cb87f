namespace TaldaLia.Bradefen.WebServices.Entities.VendorWarrantyApi
{
    public enum VendorWarrantyApiSettingsType
    {
        Lenovo,
        Dell,
        HP
    }
}
