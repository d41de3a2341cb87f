namespace TaldaLia.Bradefen.WebServices.Entities.DirectNow
{
    public class DirectNowSearchResultPreviewDTO
    {
    }
}
