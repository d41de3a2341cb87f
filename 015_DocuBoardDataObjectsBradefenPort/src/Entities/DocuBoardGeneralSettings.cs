namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// The client's general settings kept in the local information storage.
    /// </summary>
    public class DocuBoardGeneralSettings : ILocalInformation
    {
        public bool LoadCustomersAtApplicationStart { get; set; }

        public bool AutoCheckAdCredentials { get; set; }

        public bool DenySaveingAdminCredentials { get; set; }

        public bool UseCompanyLogoGeneralSettings { get; set; }

        public byte[] CompanyLogoForRSInventory { get; set; }

        public bool LockOnStartup { get; set; }

        public bool SkipDashboard { get; set; }
    }
}
