namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class CometCredentialsDTO
    {
        public string CompanyName { get; set; }

        public int CustomerI3D { get; set; }

        public int I3D { get; set; }

        public string Password { get; set; }

        public string ServerAddress { get; set; }

        public string ServerName { get; set; }

        public string Username { get; set; }
    }
}
