/*
 * Wraps one device record for a selection list and adds a warning text that appears only when the
 * device is flagged as lacking the required .NET Framework. Both setters raise a change
 * notification only when the value actually changes. Setting the flag also notifies
 * WarningMessage, which has no field of its own and is computed from the flag on every read.
 */
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.SoftwareView.ZenvirixAgent.DeviceSelection
{
    public class ZenvirixAgentDeviceSelectionDeviceModel : Caliburn.Micro.PropertyChangedBase
    {
        private AssetManagementDevicesOverviewDTO _device;

        public AssetManagementDevicesOverviewDTO Device
        {
            get
            {
                return _device;
            }

            set
            {
                // Static object.Equals handles null on either side, so assigning the same instance
                // again, or null over null, raises no notification.
                if (Equals(value, _device))
                {
                    return;
                }
                _device = value;
                NotifyOfPropertyChange(() => Device);
            }
        }

        private bool _isOsWithoutNetFramework;

        /// <summary>
        /// Computed on each read: null while the flag is false, so a binding has no text to show;
        /// otherwise the localized .NET Framework warning.
        /// </summary>
        public string WarningMessage
        {
            get
            {
                if (!IsOsWithoutNetFramework)
                {
                    return null;
                }

                return LocalizedStrings.AchtungAufDiesemGerätIstDasErforderlicheNetFrameworkNichtDurchDasBetriebssystemVorinstalliertBitteInstallierenSieMindestensNetFrameworkVersion462UmDieFunktionenDesAgentsZuGarantieren;
            }
        }

        public bool IsOsWithoutNetFramework
        {
            get
            {
                return _isOsWithoutNetFramework;
            }

            set
            {
                if (value == _isOsWithoutNetFramework)
                {
                    return;
                }
                _isOsWithoutNetFramework = value;
                NotifyOfPropertyChange(() => IsOsWithoutNetFramework);
                // WarningMessage has no setter of its own, so a bound text would keep its stale
                // value without this extra notification.
                NotifyOfPropertyChange(() => WarningMessage);
            }
        }
    }
}
