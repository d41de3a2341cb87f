namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public class DeleteExcludedWindowsServiceRequest
    {
        public string Ticket { get; set; }

        public int WindowsServiceId { get; set; }
    }
}
