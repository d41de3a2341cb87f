namespace TaldaLia.Bradefen.WebServices.Entities.WinGet
{
    public class WinGetPackageFilter
    {
        public bool Available { get; set; }

        public string Description { get; set; }

        public object I3Ds { get; set; }

        public int Offset { get; set; }

        public object PackageIDs { get; set; }

        public string PackageName { get; set; }

        public int PageSize { get; set; }

        public object Publisher { get; set; }
    }
}
