using System;
using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    [Serializable]
    public class MonSNMPOidVendorDTO
    {
        public string Comment { get; set; }

        public string DefaulltComunity { get; set; }

        public int I3D { get; set; }

        public byte[] Image { get; set; }

        public List<MonSNMPOidDeviceDTO> MonSNMPOidDevices { get; set; }

        public string Name { get; set; }

        public string ShortSign { get; set; }
    }
}
