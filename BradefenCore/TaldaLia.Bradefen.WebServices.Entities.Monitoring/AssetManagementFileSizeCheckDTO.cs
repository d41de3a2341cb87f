namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementFileSizeCheckDTO
    {
        public int I3D { get; set; }
    }
}
