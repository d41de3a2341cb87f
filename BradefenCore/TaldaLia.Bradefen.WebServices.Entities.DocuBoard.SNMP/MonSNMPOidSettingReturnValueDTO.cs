using System;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    [Serializable]
    public class MonSNMPOidSettingReturnValueDTO
    {
        public string Description { get; set; }

        public int I3D { get; set; }

        public string Value { get; set; }
    }
}
