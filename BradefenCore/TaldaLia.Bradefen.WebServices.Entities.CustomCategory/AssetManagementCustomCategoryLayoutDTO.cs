using Bradefen.Interfaces.CustomCategory;

namespace TaldaLia.Bradefen.WebServices.Entities.CustomCategory
{
    public class AssetManagementCustomCategoryLayoutDTO
    {
        public AssetManagementCustomCategoryObjectKind ObjectKind { get; set; }

        public string Value { get; set; }
    }
}
