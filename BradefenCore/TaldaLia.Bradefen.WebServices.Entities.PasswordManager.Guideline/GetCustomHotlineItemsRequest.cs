namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class GetCustomHotlineItemsRequest
    {
        public HotlineCustomItemFilter Filter { get; set; }
    }
}
