namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class MonOldSnmpCheckDTO
    {
        public string CheckIpAddress { get; set; }

        public string CheckName { get; set; }

        public int DeviceI3D { get; set; }

        public string CommunityString { get; set; }

        public string FileName { get; set; }

        public int Operator { get; set; }

        public string Oid { get; set; }

        public string OkValue { get; set; }

        public string WarningValue { get; set; }

        public string ErrorValue { get; set; }
    }
}
