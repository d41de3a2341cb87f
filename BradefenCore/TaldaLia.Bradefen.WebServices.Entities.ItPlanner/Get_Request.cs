namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class Get_Request
    {
        public RBChecklistRecurrenceFilter Filter { get; set; }
    }
}
