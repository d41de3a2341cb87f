namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementFileSizeCheckDTO
    {
        public string Criteria { get; set; }

        public double Error { get; set; }

        public string FileName { get; set; }

        public int I3D { get; set; }

        public double Warning { get; set; }
    }
}
