namespace TaldaLia.Bradefen.WebServices.Entities.Logos
{
    public class IdRequest
    {
        public int Id { get; set; }
    }
}
