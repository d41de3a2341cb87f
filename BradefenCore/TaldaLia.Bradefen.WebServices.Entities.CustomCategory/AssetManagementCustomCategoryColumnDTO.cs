namespace TaldaLia.Bradefen.WebServices.Entities.CustomCategory
{
    public class AssetManagementCustomCategoryColumnDTO
    {
        public object DataKind { get; set; }

        public string DefaultValue { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public object ObjectKind { get; set; }
    }
}
