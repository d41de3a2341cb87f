namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class AccountVPNAccessDTO
    {
        public int AccountI3D { get; set; }

        public int I3D { get; set; }

        public byte[] Image { get; set; }

        public string Path { get; set; }
    }
}
