namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ConfiguredServices
{
    public class AddressContactFilter
    {
        public int CustomerId { get; set; }
    }
}
