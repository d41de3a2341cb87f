namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class WasabiCredentialsDTO
    {
        public string AccessKey { get; set; }

        public int CustomerI3D { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }

        public string SecretKey { get; set; }
    }
}
