namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class TaskManagementActionChecklistDTO
    {
        public int? BradefenChecklistI3D { get; set; }

        public int? ChecklistI3D { get; set; }
    }
}
