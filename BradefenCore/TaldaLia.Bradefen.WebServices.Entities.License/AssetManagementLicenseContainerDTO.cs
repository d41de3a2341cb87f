namespace TaldaLia.Bradefen.WebServices.Entities.License
{
    public class AssetManagementLicenseContainerDTO
    {
        public AssetManagementLicenseContainerCategory Category { get; set; }

        public int CustomerI3D { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }
    }
}
