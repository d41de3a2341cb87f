namespace TaldaLia.Bradefen.WebServices.RestRequests.ItPlanner.SaveCalculation
{
    public class ItPlannerSaveCalculationCalculationRequest
    {
    }
}
