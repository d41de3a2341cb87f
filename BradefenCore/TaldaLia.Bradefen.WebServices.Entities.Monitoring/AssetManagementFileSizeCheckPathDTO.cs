namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementFileSizeCheckPathDTO
    {
        public int FileSizeCheckI3D { get; set; }

        public string FilePath { get; set; }

        public bool IsInclude { get; set; }
    }
}
