namespace TaldaLia.Bradefen.WebServices.Entities.TaskManager
{
    public class TaskManagementActionExecutedAtDTO
    {
        public global::System.DateTime ExecutedAt { get; set; }

        public int TicketI3D { get; set; }
    }
}
