namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupRemoTokenAuthResponse
    {
        public string AuthToken { get; set; }

        public string RemoteId { get; set; }

        public object SupRemoStatus { get; set; }
    }
}
