using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinGet
{
    public class WinGetPackageFilter
    {
        public bool? Available { get; set; }

        public List<string> Description { get; set; }

        public List<int> I3Ds { get; set; }

        public int Offset { get; set; }

        public List<string> PackageIDs { get; set; }

        public List<string> PackageName { get; set; }

        public int PageSize { get; set; }

        public List<string> Publisher { get; set; }
    }
}
