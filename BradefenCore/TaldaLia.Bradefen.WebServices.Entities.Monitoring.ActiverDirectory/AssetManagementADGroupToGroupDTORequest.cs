namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class AssetManagementADGroupToGroupDTORequest
    {
        public object Filter { get; set; }

        public string Ticket { get; set; }
    }
}
