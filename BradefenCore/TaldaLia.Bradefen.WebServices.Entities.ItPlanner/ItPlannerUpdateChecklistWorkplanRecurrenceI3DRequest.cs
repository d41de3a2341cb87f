namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class ItPlannerUpdateChecklistWorkplanRecurrenceI3DRequest
    {
    }
}
