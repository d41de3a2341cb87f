using Bradefen.Interfaces.ItPlaner;
using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class TaskChecklistSuggestionDTO
    {
        public global::TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist.BradefenChecklistDTO BradefenChecklist { get; set; }

        public RBChecklistDTO Checklist { get; set; }

        public AssetManagementDeviceDTO Device { get; set; }

        public TaskChecklistSuggestionsStatus Status { get; set; }
    }
}
