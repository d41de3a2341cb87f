/*
 * Lets the user choose which remote-access tool is active: Supremo, TeamViewer, or both. The
 * choice is kept in local storage as a TeamviewerSettings object. The constructor loads the stored
 * choice into three flags, at most one of which is set, and then starts a licence check that
 * enables the TeamViewer and both-active options only when the licence service reports the licence
 * for ApplicationId. SaveConnectivitySettings writes the current flags back. The properties use
 * plain setters with no change notification.
 */
using Caliburn.Micro;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using System;

namespace DocuBoard.WPF.Views.Settings.BrimeVanApisSettings.RemoteConnectivity
{

    public class RemoteConnectivitySettingsViewModel: Screen
    {
        public bool _supremo;

        public bool _teamviewer;

        private bool _bothActive;

        public bool _teamviewerEnabeld;

        private bool _bothActiveEnabeld;

        private bool _teamviewerLicenseAvailable;

        /// <summary>
        /// Identifier passed to CheckLicence to test for the TeamViewer licence.
        /// </summary>
        private readonly Guid ApplicationId = new Guid("c278ed1f-8680-4cb4-91dd-cff04bc2c342");

        private readonly ILicenceService _licenceService;

        private ILocalInformationStorageService _localInformationStorageService;
        public RemoteConnectivitySettingsViewModel(ILocalInformationStorageService localInformationStorageService, ILicenceService licenceService)
        {
            _licenceService = licenceService;

            _localInformationStorageService = localInformationStorageService;

            TeamviewerSettings teamviewer = _localInformationStorageService.LoadLocalInformation<TeamviewerSettings>();

            // All flags start false and both TeamViewer options start disabled; the licence check
            // started below may enable those options afterwards.
            _supremo = false;
            _teamviewer = false;
            _bothActive = false;
            _teamviewerLicenseAvailable = false;
            TeamviewerEnabeld = false;
            BothActiveEnabeld = false;

            // The checks run in order: both stored true gives BothActive, Teamviewer alone true
            // gives Teamviewer, Supremo alone true gives Supremo, and both null falls back to
            // Supremo. Any other mix, for example Teamviewer false and Supremo null, leaves all
            // three flags false.
            if (teamviewer.Teamviewer == true && teamviewer.Supremo == true)
            {
                _bothActive = true;
            }
            else if (teamviewer.Teamviewer == true)
            {
                _teamviewer = true;
            }
            else if (teamviewer.Supremo == true)
            {
                _supremo = true;
            }
            else if (teamviewer.Teamviewer == null && teamviewer.Supremo == null)
            {
                _supremo = true;
            }


            // This async void call is not awaited, so the constructor returns before the licence
            // result is known.
            CheckForTeamviewerLicence();
        }

        /// <summary>
        /// CheckLicence runs only after LoadRelevantLicenses completes. Because the method is async
        /// void, an exception thrown here is not returned to the constructor that started it.
        /// </summary>
        public async void CheckForTeamviewerLicence()
        {

            await _licenceService.LoadRelevantLicenses();
                    
            var result = _licenceService.CheckLicence(ApplicationId);

            // Without a licence the flags stay false and the TeamViewer options stay disabled;
            // once enabled, nothing in this class turns them off again.
            if (result)
            {
                TeamviewerLicenseAvailable = true;
                TeamviewerEnabeld = true;
                BothActiveEnabeld = true;
            }
        }

        public void SaveConnectivitySettings()
        {
            // When BothActive is set, both tools are stored as true whatever the individual flags
            // say; otherwise Supremo and Teamviewer are stored as they are, for example Supremo
            // true and Teamviewer false.
            if(BothActive == true)
            {
                _localInformationStorageService.SaveLocalInformation(new TeamviewerSettings()
                {
                    Supremo = true,
                    Teamviewer = true
                });
            }else
            {
                _localInformationStorageService.SaveLocalInformation(new TeamviewerSettings()
                {
                    Supremo = Supremo,
                    Teamviewer = Teamviewer
                });
            }
        }

        public bool Supremo
        {
            get { return _supremo; }
            set
            {
                _supremo = value;
            }
        }

        public bool Teamviewer
        {
            get { return _teamviewer; }
            set
            {
                _teamviewer = value;
            }
        }
        public bool BothActive
        {
            get { return _bothActive; }
            set
            {
                _bothActive = value;
            }
        }

        public bool TeamviewerLicenseAvailable
        {
            get { return _teamviewerLicenseAvailable; }
            set { _teamviewerLicenseAvailable = value; }
        }

        public bool TeamviewerEnabeld
        {
            get { return _teamviewerEnabeld; }
            set
            {
                _teamviewerEnabeld = value;
            }
        }
        public bool BothActiveEnabeld
        {
            get { return _bothActiveEnabeld; }
            set
            {
                _bothActiveEnabeld = value;
            }
        }
    }
}
