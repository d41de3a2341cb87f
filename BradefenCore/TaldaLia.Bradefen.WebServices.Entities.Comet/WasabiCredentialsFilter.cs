namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class WasabiCredentialsFilter
    {
        public int CustomerI3D { get; set; }
    }
}
