namespace TaldaLia.Bradefen.WebServices.Entities
{
    public class BaseDTO
    {
    }
}
