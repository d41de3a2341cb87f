using DocuBoard.DataObjects.Enums;

namespace DocuBoard.DataObjects.Entities
{
    /// <summary>
    /// The general settings page's values, kept in the local information storage.
    /// </summary>
    public class DocuBoardGeneralSettings : ILocalInformation
    {
        public bool LoadCustomersAtApplicationStart { get; set; }

        public bool? OpenInFullScreen { get; set; }

        public bool DenySaveingAdminCredentials { get; set; }

        public bool MemberOfCommunity { get; set; }

        public bool AutoCheckAdCredentials { get; set; }

        public bool LockOnStartup { get; set; }

        public bool SkipDashboard { get; set; }

        public DashboardState? DefaultDashboard { get; set; }

        public CheckResultsDashboardTab? CheckResultsDashboardTab { get; set; }

        public CustomerSiteDeviceOverviewDeviceTab? CustomerSiteDeviceOverviewDeviceTab { get; set; }

        public bool AutoRefreshDefault { get; set; }

        public byte[] CompanyLogoForRSInventory { get; set; }

        public bool? UseCompanyLogoGeneralSettings { get; set; }
    }
}
