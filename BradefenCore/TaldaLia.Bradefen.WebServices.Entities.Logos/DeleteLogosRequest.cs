namespace TaldaLia.Bradefen.WebServices.Entities.Logos
{
    public class DeleteLogosRequest
    {
        public int LogoI3D { get; set; }
    }
}
