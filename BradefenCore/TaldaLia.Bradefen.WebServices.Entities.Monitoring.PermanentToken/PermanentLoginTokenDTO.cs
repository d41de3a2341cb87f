using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken
{
    public class PermanentLoginTokenDTO
    {
        public string ApplicationVersion { get; set; }

        public DateTime? CreatedAt { get; set; }

        public System.Guid? DeviceGuid { get; set; }

        public DateTime? LastContact { get; set; }
    }
}
