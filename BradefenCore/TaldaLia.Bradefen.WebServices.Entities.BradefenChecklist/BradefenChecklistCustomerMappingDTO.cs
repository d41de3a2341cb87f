namespace TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist
{
    public class BradefenChecklistCustomerMappingDTO
    {
        public int CustomerI3D { get; set; }

        public string DisplayText { get; set; }

        public object RuleType { get; set; }
    }
}
