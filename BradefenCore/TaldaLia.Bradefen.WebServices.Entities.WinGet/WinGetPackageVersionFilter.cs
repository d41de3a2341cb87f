using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinGet
{
    public class WinGetPackageVersionFilter
    {
        public List<int> I3Ds { get; set; }

        public List<int> PackageI3Ds { get; set; }
    }
}
