using Bradefen.Interfaces.Monitoring.PermanentToken;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken
{
    public class PermanentLoginTokenFilter
    {
        public object CustomerI3Ds { get; set; }

        public object DeviceGuids { get; set; }

        public TokenApplicationType TokenApplicationType { get; set; }
    }
}
