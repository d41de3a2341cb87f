namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class WebAccountRequest
    {
        public object Active { get; set; }

        public int AddressI3D { get; set; }

        public object AllowAPILogon { get; set; }

        public object Description { get; set; }

        public object Email { get; set; }

        public object ForcePWChange { get; set; }

        public object FullName { get; set; }

        public int I3D { get; set; }

        public object IsDSGVODoc { get; set; }

        public object LoginName { get; set; }

        public string Password { get; set; }

        public object Title { get; set; }

        public object WebGrpI3D { get; set; }
    }
}
