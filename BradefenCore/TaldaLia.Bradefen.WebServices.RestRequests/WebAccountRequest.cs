namespace TaldaLia.Bradefen.WebServices.RestRequests
{
    public class WebAccountRequest
    {
        public int AccountAddressContactI3D { get; set; }

        public object Active { get; set; }

        public int? AddressContactI3D { get; set; }

        public int AddressI3D { get; set; }

        public object AllowAPILogon { get; set; }

        public string Description { get; set; }

        public string Email { get; set; }

        public object ForcePWChange { get; set; }

        public object FullName { get; set; }

        public int I3D { get; set; }

        public object IsDSGVODoc { get; set; }

        public object LoginName { get; set; }

        public string Password { get; set; }

        public string Title { get; set; }

        public object TypeI3D { get; set; }

        public object WebGrpI3D { get; set; }

        public global::System.Collections.Generic.List<global::Bradefen.Data.WebServices.Administration.Login.WebRightsDTO> WebRights { get; set; }
    }
}
