/*
 * Holds editable Cvisio connection settings for a settings screen. Initialize copies a DTO into
 * three properties that raise change notifications through Set, the view edits them through
 * bindings, and GetSettings builds a new DTO from their current values.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Cvisio;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.CvisioSettings
{
    public class CvisioSettingsViewModel : Screen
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

        public void Initialize(CvisioSettingsDTO dto)
        {
            Url = dto?.Url;
            Token = dto?.Token;
            // A null DTO leaves Url and Token null and Active false, so the screen starts blank
            // instead of throwing.
            Active = dto?.IsActive ?? false;
        }

        /// <summary>
        /// Each call returns a new DTO, so later edits in the view do not change a DTO that was
        /// returned earlier.
        /// </summary>
        public CvisioSettingsDTO GetSettings()
        {
            return new CvisioSettingsDTO
            {
                Url = Url,
                Token = Token,
                IsActive = Active,
            };
        }
    }
}
