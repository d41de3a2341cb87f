using Bradefen.Interfaces.DirectNow;

namespace TaldaLia.Bradefen.WebServices.Entities.DirectNow
{
    public class DirectNowSearchResultPreviewDTO
    {
        public int CustomerI3D { get; set; }

        public string CustomerName { get; set; }

        public string CustomerSiteName { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public DirectNowIdentifier Type { get; set; }
    }
}
