using Bradefen.Interfaces.CustomCategory;

namespace TaldaLia.Bradefen.WebServices.Entities.CustomCategory
{
    public class AssetManagementCustomCategoryColumnDTO
    {
        public AssetManagementCustomCategoryFieldType DataKind { get; set; }

        public string DefaultValue { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public AssetManagementCustomCategoryObjectKind ObjectKind { get; set; }
    }
}
