namespace TaldaLia.Bradefen.WebServices.Entities.CustomerArea
{
    public class CustomerFilterOptionDTO
    {
    }
}
