using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupRemoInformationDTO
    {
        public int CustomerI3D { get; set; }

        public int DeviceI3D { get; set; }

        public int I3D { get; set; }

        public bool Installed { get; set; }

        public string RemoteID { get; set; }

        public string RemotePassword { get; set; }

        public bool? SetForRepair { get; set; }

        public bool? SetForUninstallation { get; set; }

        public string Version { get; set; }

        public List<SupRemoInformationDTO> ObjectToList()
        {
            return new List<SupRemoInformationDTO> { this };
        }
    }
}
