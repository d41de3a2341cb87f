namespace TaldaLia.Bradefen.WebServices.Entities.CustomCategory
{
    public class AssetManagementCustomCategoryLayoutFilter
    {
    }
}
