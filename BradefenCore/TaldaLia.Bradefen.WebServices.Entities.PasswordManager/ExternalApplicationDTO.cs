namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager
{
    public class ExternalApplicationDTO
    {
        public string CommandLineParameters { get; set; }

        public int I3D { get; set; }

        public byte[] Image { get; set; }

        public string Name { get; set; }

        public string Path { get; set; }

        public bool VPNRequired { get; set; }
    }
}
