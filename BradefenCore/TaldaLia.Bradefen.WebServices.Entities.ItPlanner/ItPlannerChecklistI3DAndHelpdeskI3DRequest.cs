namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class ItPlannerChecklistI3DAndHelpdeskI3DRequest
    {
    }
}
