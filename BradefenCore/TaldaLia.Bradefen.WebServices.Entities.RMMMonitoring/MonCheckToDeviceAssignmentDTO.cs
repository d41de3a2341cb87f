namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckToDeviceAssignmentDTO
    {
        public int DeviceI3D { get; set; }

        public int MonCheckI3D { get; set; }

        public int? TargetDeviceI3D { get; set; }

        public object TargetDeviceType { get; set; }
    }
}
