namespace TaldaLia.Bradefen.WebServices.Entities.License
{
    public class AssetManagementLicenseSoftwareDTO
    {
        public int I3D { get; set; }

        public string Manufacturer { get; set; }

        public string Name { get; set; }

        public int ProductI3D { get; set; }

        public string Version { get; set; }
    }
}
