namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class WebAccountPasswordRequest
    {
        public string Password { get; set; }

        public int WebAccountI3D { get; set; }
    }
}
