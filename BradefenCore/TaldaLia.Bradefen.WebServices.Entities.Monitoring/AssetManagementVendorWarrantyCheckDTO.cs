namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementVendorWarrantyCheckDTO
    {
        public int I3D { get; set; }
    }
}
