using Bradefen.Interfaces.ItPlaner;
using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class TaskChecklistSuggestionDTO
    {
        public object BradefenChecklist { get; set; }

        public object Checklist { get; set; }

        public AssetManagementDeviceDTO Device { get; set; }

        public TaskChecklistSuggestionsStatus Status { get; set; }
    }
}
