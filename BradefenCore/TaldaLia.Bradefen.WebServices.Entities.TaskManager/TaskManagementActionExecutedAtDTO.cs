namespace TaldaLia.Bradefen.WebServices.Entities.TaskManager
{
    public class TaskManagementActionExecutedAtDTO
    {
        public int TicketI3D { get; set; }
    }
}
