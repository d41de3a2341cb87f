namespace TaldaLia.Bradefen.WebServices.Entities.WinGet
{
    public class WinGetPackageVersionFilter
    {
        public object I3Ds { get; set; }

        public object PackageI3Ds { get; set; }
    }
}
