namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementApplicationCheckDTO
    {
        public int I3D { get; set; }
    }
}
