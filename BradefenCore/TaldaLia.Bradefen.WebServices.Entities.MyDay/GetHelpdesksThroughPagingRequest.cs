namespace TaldaLia.Bradefen.WebServices.Entities.MyDay
{
    public class GetHelpdesksThroughPagingRequest
    {
    }
}
