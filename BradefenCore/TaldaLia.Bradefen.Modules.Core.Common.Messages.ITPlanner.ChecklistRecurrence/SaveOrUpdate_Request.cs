using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;

namespace TaldaLia.Bradefen.Modules.Core.Common.Messages.ITPlanner.ChecklistRecurrence
{
    public class SaveOrUpdate_Request
    {
        public RBChecklistRecurrenceDTO Entity { get; set; }
    }
}
