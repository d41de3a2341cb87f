namespace TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist
{
    public class BradefenChecklistItemLogDTO
    {
        public global::Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO ChangedBy { get; set; }

        public string Property { get; set; }
    }
}
