namespace DocuBoard.Contracts.ItPlanner.Filters
{
    /// <summary>
    /// Selects all checklist object models of a customer (0 for none).
    /// </summary>
    public class ItPlannerAllObjectModelsFilter
    {
        public ItPlannerAllObjectModelsFilter(int customerI3D)
        {
            CustomerI3D = customerI3D;
        }

        public int CustomerI3D { get; set; }
    }
}
