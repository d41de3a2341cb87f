namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class DeleteDriverDepotTypFilterRequest
    {
        public DriverDepotTypFilter Filter { get; set; }

        public string Ticket { get; set; }
    }
}
