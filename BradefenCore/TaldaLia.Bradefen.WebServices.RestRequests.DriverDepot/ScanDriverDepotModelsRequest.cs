namespace TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot
{
    public class ScanDriverDepotModelsRequest
    {
        public bool SaveFoundModels { get; set; }

        public string Ticket { get; set; }
    }
}
