using Bradefen.Interfaces.SelfCare;

namespace TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist
{
    public class BradefenChecklistCustomerMappingDTO
    {
        public int? AccountCustomFilterI3D { get; set; }

        public int ChecklistI3D { get; set; }

        public int CustomerI3D { get; set; }

        public string DisplayText { get; set; }

        public MappingRuleType RuleType { get; set; }
    }
}
