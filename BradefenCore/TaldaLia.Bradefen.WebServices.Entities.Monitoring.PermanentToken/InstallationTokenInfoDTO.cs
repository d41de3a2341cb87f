using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken
{
    public class InstallationTokenInfoDTO
    {
        public string CustomerName { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public DateTime ValidUntil { get; set; }
    }
}
