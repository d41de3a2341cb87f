using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken
{
    public class GenerateNewInstallationTokenRequest
    {
        public int CustomerI3D { get; set; }

        public DateTime ExpireDateTime { get; set; }
    }
}
