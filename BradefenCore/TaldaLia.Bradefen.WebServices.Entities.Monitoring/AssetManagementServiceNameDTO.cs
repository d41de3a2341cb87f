namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class AssetManagementServiceNameDTO
    {
        public string Caption { get; set; }

        public string ServiceName { get; set; }
    }
}
