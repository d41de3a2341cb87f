using System;
using System.ComponentModel;
using System.Security.Principal;
using System.Threading.Tasks;
using Bradefen.Interfaces.Administration.Logins;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;

namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// The program's switches. The module switches are fixed for this build; the licensed ones
    /// follow the licences of the signed-in web service and stay off until RefreshFeatures has
    /// read them, so nothing licensed is on without a licence.
    /// </summary>
    public static class Features
    {
        private static bool _brimeVanProVersion;
        private static bool _monitoring;
        private static bool _supRemo;
        private static bool _dalrotiaSmallLicense;
        private static bool _brimevanBradefenUpdaterLicense;
        private static bool _compliance;
        private static bool _teamviewer;
        private static bool _bitdefenderAPI;
        private static bool _brimevanTenantManager;

        public static event EventHandler<PropertyChangedEventArgs> StaticPropertyChanged;

        #region Module switches of this build

        public static bool ActiveDirectoryManagement { get; set; } = true;
        public static bool AntivirusManagment { get; set; } = true;
        public static bool AutorisationAnalysis { get; set; } = true;
        public static bool AzureActiveDirectoryManagement { get; set; } = true;
        public static bool BitlockerManagement { get; set; } = true;
        public static bool Classification { get; set; } = true;
        public static bool CustomerDsgvoTreeItem { get; set; } = true;
        public static bool CustomerReadAndWrite { get; set; } = true;
        public static bool DeleteCustomer { get; set; } = true;
        public static bool DocumentationPages { get; set; } = true;
        public static bool DriverDepot { get; set; } = true;
        public static bool LicenseManagement { get; set; } = true;
        public static bool MonitoringTree { get; set; } = true;
        public static bool NetworkDiscovery { get; set; } = true;
        public static bool PictureDocumentation { get; set; } = true;
        public static bool PrinterCounter { get; set; } = true;
        public static bool ScheduledIntentory { get; set; } = true;
        public static bool SecurityCenter { get; set; } = true;
        public static bool ServerRack { get; set; } = true;
        public static bool ShowBradefenHelp { get; set; } = true;
        public static bool SiteLogic { get; set; } = true;
        public static bool Uninstall { get; set; } = true;
        public static bool WindowsUpdate { get; set; } = true;

        /// <summary>
        /// Off: the client runs against the web service, not on its own.
        /// </summary>
        public static bool DocuboardStandAlone { get; set; }

        public static class ForSpecialCustomers
        {
            public static bool ShowTelephoneDocuments { get; set; }
        }

        #endregion

        #region Build and process

#if DEBUG
        public static bool IsDevBuild => true;
#else
        public static bool IsDevBuild => false;
#endif

        /// <summary>
        /// True when the program runs with administrator rights.
        /// </summary>
        public static bool HasAdminPermissions
        {
            get
            {
                using var identity = WindowsIdentity.GetCurrent();
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }

        /// <summary>
        /// The refresh that is running or ran last; null before the first one.
        /// </summary>
        public static Task IsLoadingTask { get; private set; }

        #endregion

        #region Texts and sizes

        public static string TextProcessingPlaceholderForCarriageReturn => Environment.NewLine;
        public static string JpgFileExtension => "|*.jpg";
        public static string JpegImageFilterContent => ";*.jpeg";
        public static string AddressCombinedPlaceholder => "{0}, {1} {2}";
        public static string WindowsProSearchString => " Pro";
        public static int MandantImageWidth => 200;
        public static int MandantImageHeight => 200;
        public static int CustomerImageWidth => 200;
        public static int CustomerImageHeight => 200;

        #endregion

        #region Licensed switches

        public static bool BrimeVanProVersion { get => _brimeVanProVersion; private set => Set(ref _brimeVanProVersion, value, nameof(BrimeVanProVersion)); }
        public static bool Monitoring { get => _monitoring; private set => Set(ref _monitoring, value, nameof(Monitoring)); }
        public static bool SupRemo { get => _supRemo; private set => Set(ref _supRemo, value, nameof(SupRemo)); }
        public static bool DalrotiaSmallLicense { get => _dalrotiaSmallLicense; private set => Set(ref _dalrotiaSmallLicense, value, nameof(DalrotiaSmallLicense)); }
        public static bool BrimevanBradefenUpdaterLicense { get => _brimevanBradefenUpdaterLicense; private set => Set(ref _brimevanBradefenUpdaterLicense, value, nameof(BrimevanBradefenUpdaterLicense)); }
        public static bool Compliance { get => _compliance; private set => Set(ref _compliance, value, nameof(Compliance)); }
        public static bool Teamviewer { get => _teamviewer; private set => Set(ref _teamviewer, value, nameof(Teamviewer)); }
        public static bool BitdefenderAPI { get => _bitdefenderAPI; private set => Set(ref _bitdefenderAPI, value, nameof(BitdefenderAPI)); }
        public static bool BrimevanTenantManager { get => _brimevanTenantManager; private set => Set(ref _brimevanTenantManager, value, nameof(BrimevanTenantManager)); }

        /// <summary>
        /// Loads the licences of the current sign-in and sets the licensed switches from them. A
        /// failed load turns every licensed switch off.
        /// </summary>
        public static Task RefreshFeatures()
        {
            IsLoadingTask = RefreshLicensedFeatures();
            return IsLoadingTask;
        }

        private static async Task RefreshLicensedFeatures()
        {
            var licenceService = IoC.Get<ILicenceService>();
            try
            {
                await licenceService.LoadRelevantLicenses();
            }
            catch (Exception ex)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
            }

            BrimeVanProVersion = licenceService.CheckLicence(LicenseGuids.BrimevanPro);
            Monitoring = licenceService.CheckLicence(LicenseGuids.BrimevanMonitoring);
            SupRemo = licenceService.CheckLicence(LicenseGuids.BrimevanSupRemo);
            DalrotiaSmallLicense = licenceService.CheckLicence(LicenseGuids.SmallBrimeVanInventoryForDalrotia);
            BrimevanBradefenUpdaterLicense = licenceService.CheckLicence(LicenseGuids.BrimevanBradefenUpdater);
            Compliance = licenceService.CheckLicence(LicenseGuids.BrimevanCompliance);
            Teamviewer = licenceService.CheckLicence(LicenseGuids.RiverTeamviewer);
            BitdefenderAPI = licenceService.CheckLicence(LicenseGuids.Bitdefender);
            BrimevanTenantManager = licenceService.CheckLicence(LicenseGuids.TenantManager);
        }

        #endregion

        private static void Set(ref bool field, bool value, string propertyName)
        {
            if (field == value)
            {
                return;
            }

            field = value;
            StaticPropertyChanged?.Invoke(null, new PropertyChangedEventArgs(propertyName));
        }
    }
}
