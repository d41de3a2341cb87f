namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementSslCertificateCheckDTO
    {
        public int I3D { get; set; }
    }
}
