namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADTrustDTO
    {
        public string Domain1 { get; set; }

        public string Domain2 { get; set; }

        public object TrustDirection { get; set; }

        public object Type { get; set; }

        public object ToExpandoObject()
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
