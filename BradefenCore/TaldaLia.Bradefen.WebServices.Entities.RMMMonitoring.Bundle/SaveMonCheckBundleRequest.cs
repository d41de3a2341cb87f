namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle
{
    public class SaveMonCheckBundleRequest
    {
        public object CheckAssignments { get; set; }

        public object CheckBundle { get; set; }

        public object ConditionalAssignments { get; set; }

        public object DeviceAssignments { get; set; }
    }
}
