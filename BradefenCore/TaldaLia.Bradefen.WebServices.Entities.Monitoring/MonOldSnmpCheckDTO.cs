namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class MonOldSnmpCheckDTO
    {
        public string CheckIpAddress { get; set; }

        public string CheckName { get; set; }

        public int DeviceI3D { get; set; }
    }
}
