namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckToDeviceAssignmentFilter
    {
        public object DeviceI3Ds { get; set; }

        public object MonCheckI3Ds { get; set; }
    }
}
