namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementSslCertificateCheckDTO
    {
        public string CertificateName { get; set; }

        public int Error { get; set; }

        public int I3D { get; set; }

        public int Warning { get; set; }
    }
}
