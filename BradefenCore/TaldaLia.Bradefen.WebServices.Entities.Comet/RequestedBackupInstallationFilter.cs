using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class RequestedBackupInstallationFilter
    {
        public List<int> DeviceI3Ds { get; set; }
    }
}
