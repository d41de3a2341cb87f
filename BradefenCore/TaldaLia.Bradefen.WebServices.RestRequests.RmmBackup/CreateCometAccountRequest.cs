namespace TaldaLia.Bradefen.WebServices.RestRequests.RmmBackup
{
    public class CreateCometAccountRequest
    {
        public string AdminMailAddress { get; set; }

        public string AdminPassword { get; set; }

        public string CompanyName { get; set; }

        public object CompanySize { get; set; }

        public int Country { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public int OfficeAccountId { get; set; }

        public string PhoneNumber { get; set; }

        public string RequestedDomain { get; set; }
    }
}
