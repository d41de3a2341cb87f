namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work
{
    public class RBChecklistWorkstepFilter
    {
    }
}
