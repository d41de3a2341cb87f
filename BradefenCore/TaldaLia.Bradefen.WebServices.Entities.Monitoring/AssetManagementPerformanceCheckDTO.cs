namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementPerformanceCheckDTO
    {
        public float Error { get; set; }

        public int I3D { get; set; }

        public TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper.PerformanceCheckType ServiceType { get; set; }

        public float Warning { get; set; }
    }
}
