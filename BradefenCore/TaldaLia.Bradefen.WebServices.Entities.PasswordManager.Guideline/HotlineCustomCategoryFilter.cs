namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public class HotlineCustomCategoryFilter
    {
        public bool IsActive { get; set; }
    }
}
