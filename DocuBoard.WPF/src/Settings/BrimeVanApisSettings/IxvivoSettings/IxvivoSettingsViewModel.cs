/*
 * Holds editable Ixvivo monitoring settings. Initialize copies a DTO into three properties that
 * raise change notifications, bindings let the user edit them, and GetSettings builds a new DTO
 * from the current values.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.Ixvivo;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.IxvivoSettings
{
    public class IxvivoSettingsViewModel : Screen
    {
        private string _url;
        private string _token;
        private bool _active;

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

        public bool Active
        {
            get => _active;
            set => Set(ref _active, value);
        }

        public void Initialize(MonIxvivoSettingsDTO dto)
        {
            Url = dto?.Url;
            Token = dto?.Token;
            // With a null DTO, Url and Token become null and Active becomes false, so the screen
            // opens blank.
            Active = dto?.IsActive ?? false;
        }

        public MonIxvivoSettingsDTO GetSettings()
        {
            return new MonIxvivoSettingsDTO
            {
                Url = Url,
                Token = Token,
                IsActive = Active,
            };
        }
    }
}
