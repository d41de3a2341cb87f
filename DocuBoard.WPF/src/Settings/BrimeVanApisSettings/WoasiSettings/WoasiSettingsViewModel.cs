/*
 * Holds Woasi connection settings for a settings screen, including a version chosen from a list of
 * every WoasiVersion value built in the constructor. Initialize copies a DTO into properties that
 * raise change notifications, and GetSettings builds a new DTO from their current values.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Woasi;
using Bradefen.Interfaces.RMMMonitoring.Notification;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.WoasiSettings
{
    public class WoasiSettingsViewModel : Screen
    {
        private string _url;
        private string _token;
        private bool _active;
        private WoasiVersion _version;

        public WoasiSettingsViewModel()
        {
            // Versions is filled once from the enum, so a selector bound to it offers every
            // defined version.
            Versions = Enum.GetValues(typeof(WoasiVersion)).Cast<WoasiVersion>().ToList();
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

        public bool Active
        {
            get => _active;
            set => Set(ref _active, value);
        }

        public WoasiVersion Version
        {
            get => _version;
            set => Set(ref _version, value);
        }

        public List<WoasiVersion> Versions { get; set; }

        public void Initialize(WoasiSettingsDTO dto)
        {
            Url = dto?.Url;
            Token = dto?.Token;
            Active = dto?.IsActive ?? false;
            // A null DTO gives V1 here, null Url and Token, and Active false.
            Version = dto?.Version ?? WoasiVersion.V1;
        }

        /// <summary>
        /// The selected Version is copied as it is, so it can be any value taken from Versions.
        /// </summary>
        public WoasiSettingsDTO GetSettings()
        {
            return new WoasiSettingsDTO
            {
                Url = Url,
                Token = Token,
                IsActive = Active,
                Version = Version,
            };
        }
    }
}
