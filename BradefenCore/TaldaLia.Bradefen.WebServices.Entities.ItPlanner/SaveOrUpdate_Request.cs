namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class SaveOrUpdate_Request
    {
        public RBChecklistRecurrenceDTO Entity { get; set; }
    }
}
