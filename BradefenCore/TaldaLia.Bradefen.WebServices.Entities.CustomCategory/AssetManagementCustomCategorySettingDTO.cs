namespace TaldaLia.Bradefen.WebServices.Entities.CustomCategory
{
    public class AssetManagementCustomCategorySettingDTO
    {
        public int ColumnI3D { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
