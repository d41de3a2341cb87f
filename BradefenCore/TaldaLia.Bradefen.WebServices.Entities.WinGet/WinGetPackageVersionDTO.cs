namespace TaldaLia.Bradefen.WebServices.Entities.WinGet
{
    public class WinGetPackageVersionDTO
    {
        public int I3D { get; set; }

        public int PackageI3D { get; set; }

        public string Version { get; set; }
    }
}
