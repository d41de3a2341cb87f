using System;
using System.Collections.Generic;
using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    [Serializable]
    public class MonSNMPOidDeviceDTO
    {
        public string Comment { get; set; }

        public int I3D { get; set; }

        public byte[] Image { get; set; }

        public List<MonSNMPOidSettingDTO> MonSNMPOidSettings { get; set; }

        public int MonSNMPOidVendorI3D { get; set; }

        public string Name { get; set; }

        public string ShortSign { get; set; }
    }
}
