namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementApplicationCheckDTO
    {
        public string ApplicationName { get; set; }

        public int I3D { get; set; }

        public decimal MaxMemoryLoadError { get; set; }

        public decimal MaxMemoryLoadWarning { get; set; }
    }
}
