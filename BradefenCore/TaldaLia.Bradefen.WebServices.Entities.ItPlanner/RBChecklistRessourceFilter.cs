namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class RBChecklistRessourceFilter
    {
    }
}
