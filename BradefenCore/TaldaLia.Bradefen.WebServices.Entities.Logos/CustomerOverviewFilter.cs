namespace TaldaLia.Bradefen.WebServices.Entities.Logos
{
    public class CustomerOverviewFilter
    {
        public int PageSize { get; set; }
    }
}
