namespace TaldaLia.Bradefen.WebServices.Entities.Logos
{
    public class GetCustomerByI3D
    {
        public int CustomerI3D { get; set; }
    }
}
