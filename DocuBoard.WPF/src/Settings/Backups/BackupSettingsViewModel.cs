/*
 * Settings page for two integer day counts, GreenForNDays and OrangeForNDays, kept by the backup
 * settings service. The constructor decides whether the page is enabled by running a blocking
 * right check. Initialize copies the stored values into the bound properties, and AcceptChanges
 * writes both back together in one BackupSettings object. GetTags supplies localized keywords for
 * the page.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Backup;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;

namespace DocuBoard.WPF.Views.Settings.Backups
{
    public class BackupSettingsViewModel : SettingsPage
    {
        /// <summary>
        /// Right identifier passed to HasRight to decide whether the page is enabled.
        /// </summary>
        private const int BackupViewerRight = 20800083;

        private int _greenForNDays;
        private int _orangeForNDays;
        private readonly IBackupSettingsService _backupSettingsService;

        public int GreenForNDays
        {
            get => _greenForNDays;
            set => Set(ref _greenForNDays, value);
        }

        public int OrangeForNDays
        {
            get => _orangeForNDays;
            set => Set(ref _orangeForNDays, value);
        }

        public BackupSettingsViewModel(IBackupSettingsService backupSettingsService, IAuthenticationHandler authenticationHandler) 
            : base(true)
        {
            DisplayName = LocalizedStrings.Backup;
            Image = new BitmapImage(ResourceLinks.Backups);
            IsEnabled = !Features.DalrotiaSmallLicense;

            _backupSettingsService = backupSettingsService;
            // Blocks the constructor until the right check completes, and the page is enabled only
            // when it succeeds. This result is the value IsEnabled ends up holding, replacing the
            // one set from the license feature above.
            var isEnabled = authenticationHandler.HasRight(BackupViewerRight).WaitAndUnwrapException();
            IsEnabled = isEnabled.IsSuccess;
        }

        /// <summary>
        /// Loads the stored values before the base initialization runs, so the bound editors show
        /// the saved day counts.
        /// </summary>
        public override Task Initialize()
        {
            var backupSettings = _backupSettingsService.GetBackupSettings();
            GreenForNDays = backupSettings.GreenForNDays;
            OrangeForNDays = backupSettings.OrangeForNDays;

            return base.Initialize();
        }

        /// <summary>
        /// Saves both values in one call and returns an already completed success result without
        /// inspecting the save.
        /// </summary>
        public override Task<Result> AcceptChanges()
        {
            _backupSettingsService.SaveBackupSettings(new BackupSettings
            {
                GreenForNDays = GreenForNDays,
                OrangeForNDays = OrangeForNDays
            });

            return Task.FromResult(Result.AsSuccess());
        }

        protected override string[] GetTags()
        {
            return new[]
            {
                LocalizedStrings.BackupViewerView_Backup,
                LocalizedStrings.Zeit,
                LocalizedStrings.WebReportsSettingsPageView_BackupReports
            };
        }
    }
}
