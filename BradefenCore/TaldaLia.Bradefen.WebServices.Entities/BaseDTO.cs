namespace TaldaLia.Bradefen.WebServices.Entities
{
    public class BaseDTO
    {
        public int I3D { get; set; }
    }
}
