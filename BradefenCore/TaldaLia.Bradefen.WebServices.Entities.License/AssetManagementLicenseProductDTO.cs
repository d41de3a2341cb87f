namespace TaldaLia.Bradefen.WebServices.Entities.License
{
    public class AssetManagementLicenseProductDTO
    {
        public int ContainerI3D { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public int OwnLicenseCount { get; set; }

        public int UsedLicenseCount { get; set; }
    }
}
