namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class GetExcludedWindowsServiceRequest
    {
        public string Ticket { get; set; }
    }
}
