namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle
{
    public class MonCheckBundleToCheckAssignmentDTO
    {
        public int BundleI3D { get; set; }

        public int CheckI3D { get; set; }
    }
}
