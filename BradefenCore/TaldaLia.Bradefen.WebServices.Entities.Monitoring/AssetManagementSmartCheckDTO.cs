namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementSmartCheckDTO
    {
        public int I3D { get; set; }
    }
}
