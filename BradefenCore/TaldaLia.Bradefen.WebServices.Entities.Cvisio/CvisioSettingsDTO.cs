namespace TaldaLia.Bradefen.WebServices.Entities.Cvisio
{
    public class CvisioSettingsDTO
    {
        public bool IsActive { get; set; }

        public string Token { get; set; }

        public string Url { get; set; }
    }
}
