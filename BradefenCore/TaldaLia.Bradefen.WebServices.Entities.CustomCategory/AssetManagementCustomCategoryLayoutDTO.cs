namespace TaldaLia.Bradefen.WebServices.Entities.CustomCategory
{
    public class AssetManagementCustomCategoryLayoutDTO
    {
        public object ObjectKind { get; set; }

        public string Value { get; set; }
    }
}
