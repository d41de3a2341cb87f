namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure
{
    public class UserCollectionResponse
    {
        public string Value { get; set; }
    }
}
