namespace TaldaLia.Bradefen.WebServices.Entities.RiverDivo
{
    public class BradefenConnectionHelpdeskCategoryDTO
    {
        public int? I3D { get; set; }

        public string Name { get; set; }

        public object SubCategories { get; set; }
    }
}
