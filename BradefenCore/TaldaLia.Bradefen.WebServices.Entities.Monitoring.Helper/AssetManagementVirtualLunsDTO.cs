namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public class AssetManagementVirtualLunsDTO
    {
        public static object BSN { get; set; }

        public static object LT { get; set; }

        public static object LUN { get; set; }

        public static object MDL { get; set; }
    }
}
