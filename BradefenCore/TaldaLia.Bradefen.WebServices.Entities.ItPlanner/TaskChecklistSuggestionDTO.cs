namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class TaskChecklistSuggestionDTO
    {
        public object BradefenChecklist { get; set; }

        public object Checklist { get; set; }

        public object Device { get; set; }

        public object Status { get; set; }
    }
}
