namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementPerformanceCheckDTO
    {
        public int I3D { get; set; }
    }
}
