namespace TaldaLia.Bradefen.WebServices.Entities.CustomCategory
{
    public class AssetManagementCustomCategoryDataDTO
    {
        public int ColumnI3D { get; set; }

        public int ObjectI3D { get; set; }

        public string ObjectSid { get; set; }

        public string Value { get; set; }
    }
}
