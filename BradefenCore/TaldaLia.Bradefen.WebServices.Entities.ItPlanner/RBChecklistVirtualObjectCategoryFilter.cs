namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class RBChecklistVirtualObjectCategoryFilter
    {
        public object CategoryKind { get; set; }

        public global::Bradefen.Common.StatusType Status { get; set; }
    }
}
