namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupremoPersonalDataDTO
    {
        public int I3D { get; set; }

        public string OwnerId { get; set; }

        public string Token { get; set; }

        public int UserI3D { get; set; }
    }
}
