using System;
using System.Collections.Generic;
using Bradefen.Interfaces.DocuBoard.SNMP;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    [Serializable]
    public class MonSNMPOidSettingDTO
    {
        public string Description { get; set; }

        public string ErrorValue { get; set; }

        public string FileName { get; set; }

        public string Function { get; set; }

        public List<MonSNMPOidSettingDTO> FunctionOidList { get; set; } = new List<MonSNMPOidSettingDTO>();

        public int I3D { get; set; }

        public int MonSNMPOidDeviceI3D { get; set; }

        public string Oid { get; set; }

        public int OidRegionFrom { get; set; }

        public int OidRegionTo { get; set; }

        public string OkValue { get; set; }

        public MonSNMPCheckOperatorKind Operator { get; set; }

        public string RegexExpression { get; set; }

        public MonSNMPResultDataTypeKind ResultDataType { get; set; }

        public List<MonSNMPOidSettingReturnValueDTO> ReturnValues { get; set; } = new List<MonSNMPOidSettingReturnValueDTO>();

        public MonSNMPOidTypeKind Type { get; set; }

        public string WarningValue { get; set; }

        public bool WithOidRegion { get; set; }
    }
}
