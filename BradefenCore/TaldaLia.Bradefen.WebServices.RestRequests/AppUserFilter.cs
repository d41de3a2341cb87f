using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class AppUserFilter
    {
        public List<int> PersonalI3D { get; set; }
    }
}
