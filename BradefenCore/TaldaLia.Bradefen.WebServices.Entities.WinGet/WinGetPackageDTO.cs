namespace TaldaLia.Bradefen.WebServices.Entities.WinGet
{
    public class WinGetPackageDTO
    {
        public bool Available { get; set; }

        public string Description { get; set; }

        public int I3D { get; set; }

        public string PackageName { get; set; }

        public string Publisher { get; set; }

        public object Versions { get; set; }
    }
}
