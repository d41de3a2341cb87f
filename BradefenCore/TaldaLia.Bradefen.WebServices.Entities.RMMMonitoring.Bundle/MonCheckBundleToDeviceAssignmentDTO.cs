namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle
{
    public class MonCheckBundleToDeviceAssignmentDTO
    {
        public int BundleI3D { get; set; }

        public int DeviceI3D { get; set; }
    }
}
