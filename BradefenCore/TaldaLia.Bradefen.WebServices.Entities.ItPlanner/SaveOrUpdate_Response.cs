namespace TaldaLia.Bradefen.WebServices.Entities.ItPlanner
{
    public class SaveOrUpdate_Response
    {
    }
}
