namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP
{
    public class MonSNMPOidSettingReturnValueDTO
    {
        public string Description { get; set; }

        public int I3D { get; set; }

        public string Value { get; set; }
    }
}
