namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class Get_Response
    {
    }
}
