namespace DocuBoard.Contracts.ItPlanner.Filters
{
    /// <summary>
    /// Selects the new checklist object models of a customer (0 for none).
    /// </summary>
    public class ItPlannerNewObjectModelsFilter
    {
        public ItPlannerNewObjectModelsFilter(int customerI3D)
        {
            CustomerI3D = customerI3D;
        }

        public int CustomerI3D { get; set; }
    }
}
