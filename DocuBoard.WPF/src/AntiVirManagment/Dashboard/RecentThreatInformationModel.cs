/*
 * Holds one recent threat entry for a dashboard, with the threat, the last user and the device it
 * was reported on.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Views.AntiVirManagment.Dashboard
{
    public class RecentThreatInformationModel : PropertyChangedBase
    {
        private AntivirusThreat _threat;

        public AntivirusThreat Threat
        {
            get { return _threat; }
            // Set raises PropertyChanged only when the new value differs, so bound views refresh
            // on a real change.
            set { Set(ref _threat, value); }
        }

        private string _lastUser;

        public string LastUser
        {
            get { return _lastUser; }
            // Set raises PropertyChanged only when the user text actually changes.
            set { Set(ref _lastUser, value); }
        }

        /// <summary>
        /// A plain auto-property: replacing Device after binding raises no change notification, so
        /// the view keeps the old device.
        /// </summary>
        public AssetManagementDevicesOverviewDTO Device { get; set; }
    }
}
