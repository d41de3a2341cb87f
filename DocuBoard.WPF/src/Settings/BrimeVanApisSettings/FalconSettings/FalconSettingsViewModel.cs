/*
 * Holds Falcon API settings for binding in a settings screen. Initialize copies the URL, token,
 * token secret and a management-UI flag from a DTO into properties that raise change notifications
 * through Set, and the view reads and edits them from there.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.Ixvivo;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.FalconSettings
{
    public class FalconSettingsViewModel : Screen
    {
        private string _url;
        private string _token;
        private string _tokenSecret;
        private bool _isFalconManagementUiActive;

        public void Initialize(FalconApiSettingsDTO apiSettingsDto)
        {
            // A null DTO returns early, so the properties keep their current values (null and
            // false on a new instance) instead of being reset.
            if (apiSettingsDto == null)
            {
                return;
            }
            // The DTO's FalconNestUrl is the value exposed to the view as Url.
            Url = apiSettingsDto.FalconNestUrl;
            Token = apiSettingsDto.Token;
            TokenSecret = apiSettingsDto.TokenSecret;
            IsFalconManagementUiActive = apiSettingsDto.IsFalconManagementUiActive;
        }

        public string Url
        {
            get => _url;
            set => Set(ref _url, value);
        }

        public string Token
        {
            get => _token;
            set => Set(ref _token, value);
        }

        public string TokenSecret
        {
            get => _tokenSecret;
            set => Set(ref _tokenSecret, value);
        }

        public bool IsFalconManagementUiActive
        {
            get => _isFalconManagementUiActive;
            set => Set(ref _isFalconManagementUiActive, value);
        }
    }
}
