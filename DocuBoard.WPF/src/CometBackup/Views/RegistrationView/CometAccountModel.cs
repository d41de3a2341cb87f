using Caliburn.Micro;

namespace DocuBoard.WPF.Views.CometBackup.Views.RegistrationView
{
    /// <summary>
    /// Form data of the Comet company account registration.
    /// </summary>
    public class CometAccountModel : PropertyChangedBase
    {
        public int OfficeAccountId { get; set; }

        public string AdminMailAddress { get; set; }

        public string RequestedDomain { get; set; }

        public string Salutation { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CompanyName { get; set; }

        public string CompanySize { get; set; }

        public string PhoneNumber { get; set; }

        public int Country { get; set; }
    }
}
