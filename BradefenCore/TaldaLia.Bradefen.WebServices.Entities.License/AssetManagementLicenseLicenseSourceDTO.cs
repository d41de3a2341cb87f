namespace TaldaLia.Bradefen.WebServices.Entities.License
{
    public class AssetManagementLicenseLicenseSourceDTO
    {
        public int I3D { get; set; }

        public int LicenseCount { get; set; }

        public int ProductI3D { get; set; }
    }
}
