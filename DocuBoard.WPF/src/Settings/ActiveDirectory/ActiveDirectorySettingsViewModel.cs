/*
 * Settings page that edits two day counts for Active Directory users and computers. The
 * constructor checks the manage right synchronously and sets IsEnabled from that check and the
 * small-license feature flag. Initialize copies the stored values from
 * IActiveDirectorySettingsService into the bindable properties. AcceptChanges builds a new
 * ActiveDirectorySettings from those properties and saves it. GetTags returns the tag strings for
 * the page.
 */
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;

namespace DocuBoard.WPF.Views.Settings.ActiveDirectory
{
    ///<inheritdoc />
    public class ActiveDirectorySettingsViewModel : SettingsPage
    {
        private readonly IActiveDirectorySettingsService _activeDirectorySettingsService;
        private readonly IAuthenticationHandler _authenticationHandler;
        /// <summary>
        /// Backing fields for the two day counts; Initialize fills them and AcceptChanges reads
        /// them.
        /// </summary>
        private int _markActiveDirectoryUsersAfterNDays;
        private int _markActiveDirectoryComputersAfterNDays;

        ///<inheritdoc />
        public ActiveDirectorySettingsViewModel(IActiveDirectorySettingsService activeDirectorySettingsService, IAuthenticationHandler authenticationHandler)
            : base(true)
        {
            _activeDirectorySettingsService = activeDirectorySettingsService;
            _authenticationHandler = authenticationHandler;
            DisplayName = LocalizedStrings.AgentDeploymentRulesView_ActiveDirectory;
            Image = new BitmapImage(ResourceLinks.Active_Directory);
            // Blocks on the async rights check so the enabled state is settled before the
            // constructor returns; the page is enabled only when the check succeeds and
            // Features.DalrotiaSmallLicense is false.
            var hasRightResult = _authenticationHandler.HasRight(RightsTypes.ActiveDirectoryManage).WaitAndUnwrapException();
            IsEnabled = hasRightResult.IsSuccess && !Features.DalrotiaSmallLicense;
        }

        public int MarkActiveDirectoryUsersAfterNDays
        {
            get => _markActiveDirectoryUsersAfterNDays;
            set => Set(ref _markActiveDirectoryUsersAfterNDays, value);
        }

        public int MarkActiveDirectoryComputersAfterNDays
        {
            get => _markActiveDirectoryComputersAfterNDays;
            set => Set(ref _markActiveDirectoryComputersAfterNDays, value);
        }

        /// <summary>
        ///     Initialisiert das <see cref="SettingsPage"/>
        /// </summary>
        public override Task Initialize()
        {
            // Reads the stored settings on each Initialize call, so reopening the page discards
            // values that were never accepted.
            var settings = _activeDirectorySettingsService.GetActiveDirectorySettings();
            MarkActiveDirectoryUsersAfterNDays = settings.MarkActiveDirectoryUsersAfterNDays;
            MarkActiveDirectoryComputersAfterNDays = settings.MarkActiveDirectoryComputersAfterNDays;

            return base.Initialize();
        }

        public override Task<Result> AcceptChanges()
        {
            // Builds a new settings object from the current property values instead of updating
            // the one read in Initialize.
            var settings = new ActiveDirectorySettings
            {
                MarkActiveDirectoryComputersAfterNDays = MarkActiveDirectoryComputersAfterNDays,
                MarkActiveDirectoryUsersAfterNDays = MarkActiveDirectoryUsersAfterNDays
            };

            _activeDirectorySettingsService.SaveActiveDirectorySettings(settings);

            // AcceptChanges returns success whenever SaveActiveDirectorySettings returns without
            // throwing, because the save call gives it no result to check.
            return Task.FromResult(Result.AsSuccess());
        }

        protected override string[] GetTags() => new[]
        {
            Constants.Active_Directory_Name,
            Constants.ActiveDirectorySettings,
            LocalizedStrings.ConfigureJobTemplateView_Tage,
            Constants.Settings,
            Constants.Intune
        };
    }
}
