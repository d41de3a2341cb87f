namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Decentralizer
{
    public class AddressContactFilter
    {
        public int CustomerId { get; set; }
    }
}
