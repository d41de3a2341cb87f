namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class RBChecklistVirtualObjectCategoryFilter
    {
        public object CategoryKind { get; set; }

        public object Status { get; set; }
    }
}
