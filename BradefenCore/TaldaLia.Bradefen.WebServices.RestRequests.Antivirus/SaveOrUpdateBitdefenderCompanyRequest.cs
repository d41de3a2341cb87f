namespace TaldaLia.Bradefen.WebServices.RestRequests.Antivirus
{
    public class SaveOrUpdateBitdefenderCompanyRequest
    {
        public string APIEndPoint { get; set; }

        public string APISecret { get; set; }

        public string CompanyId { get; set; }

        public string CreateParams { get; set; }

        public int CustomerI3D { get; set; }

        public bool IsPartnerRegistration { get; set; }

        public string PackageId { get; set; }

        public string PackageName { get; set; }
    }
}
