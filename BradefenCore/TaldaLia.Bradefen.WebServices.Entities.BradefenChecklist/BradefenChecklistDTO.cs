using System.Collections.Generic;
using Bradefen.Interfaces.ChecklistArea;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;

namespace TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist
{
    public class BradefenChecklistDTO
    {
        public bool CanCloseHelpdesk { get; set; }

        public string Caption { get; set; }

        public RBChecklistVirtualObjectCategoryDTO Category { get; set; }

        public List<BradefenChecklistItemDTO> ChecklistItems { get; set; }

        public List<BradefenChecklistCustomerMappingDTO> CustomerMappings { get; set; }

        public CustomerSearchOption CustomerSearchOption { get; set; }

        public string Description { get; set; }

        public int? ExtendedSearchI3D { get; set; }

        public int I3D { get; set; }

        public bool IsActive { get; set; }

        public bool IsTemplate { get; set; }
    }
}
