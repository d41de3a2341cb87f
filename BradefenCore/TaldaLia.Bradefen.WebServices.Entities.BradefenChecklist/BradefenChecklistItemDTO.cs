using System.Collections.Generic;
using Bradefen.Data.WebServices.Administration.Employees;

namespace TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist
{
    public class BradefenChecklistItemDTO
    {
        public List<BradefenChecklistItemLogDTO> BradefenChecklistItemLogs { get; set; }

        public string Caption { get; set; }

        public List<BradefenChecklistItemDTO> ChecklistItems { get; set; }

        public string Description { get; set; }

        public int DurationTime { get; set; }

        public EmployeePreviewDTO Editor { get; set; }

        public string InternalNote { get; set; }

        public int? OrderNumber { get; set; }

        public BradefenChecklistItemState State { get; set; }
    }
}
