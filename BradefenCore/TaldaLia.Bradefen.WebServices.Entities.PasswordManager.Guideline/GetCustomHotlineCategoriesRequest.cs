namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class GetCustomHotlineCategoriesRequest
    {
        public HotlineCustomCategoryFilter Filter { get; set; }
    }
}
