/*
 * Wraps one monitoring check as a selectable leaf in the import-checks tree, exposing its name, a
 * checked flag and a small icon. Initialize stores the check and picks the icon by matching the
 * check's type against a fixed set of enum cases, creating the bitmap only when a case matched.
 * IsChecked has no children to forward to; the owning device item sets it through its cascade, and
 * it starts out true.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using System;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.Monitoring.ImportChecks.TreeItems
{
    public class ImportChecksCheckViewModel : PropertyChangedBase
    {
        private MonCheck _check;

        public MonCheck Check
        {
            get { return _check; }
            // Set raises change notification for Check only; Name is not announced when the check
            // is replaced, even though it is derived from it.
            set { Set(ref _check, value); }
        }

        private bool _isChecked = true;
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                Set(ref _isChecked, value);
            }
        }

        /// <summary>
        /// Reads through Check, so Initialize must run before anything binds to Name.
        /// </summary>
        public string Name { get { return Check.Name; } }

        /// <summary>
        /// Assigned only inside Initialize, and raises no change notification when that happens.
        /// </summary>
        public BitmapImage Image { get; private set; }

        public ImportChecksCheckViewModel Initialize(MonCheck check)
        {
            Check = check;

            // Stays null for any check type not listed in the switch. In that case Image keeps
            // whatever value it already had, which is null on a fresh instance.
            Uri image = null;

            // Each listed type maps to one resource URI. For example, a Ping check selects
            // MonPingIcon16 and an SnmpTrap check selects MonSnmpIcon16.
            switch (check.CheckType)
            {
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Application:
                    image = ResourceLinks.MonApplicationIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.EventLogExp:
                    image = ResourceLinks.MonEventlogIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.FileSize:
                    image = ResourceLinks.MonFileSizeIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.HardDrive:
                    image = ResourceLinks.MonHardDriveIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.HttpCon:
                    image = ResourceLinks.MonHttpIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.LoginFailed:
                    image = ResourceLinks.MonLoginFailedIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Patches:
                    image = ResourceLinks.MonPatchesIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Performance:
                    image = ResourceLinks.MonPerformanceIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Ping:
                    image = ResourceLinks.MonPingIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.WindowsService:
                    image = ResourceLinks.MonWindowsServiceIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Antivirus:
                    image = ResourceLinks.MonAntivirusIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.BackupControl:
                    image = ResourceLinks.MonBackupIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.HyperVStatus:
                    image = ResourceLinks.MonHyperVIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.MSBackup:
                    image = ResourceLinks.MonMSBackupIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.ScriptControl:
                    image = ResourceLinks.MonScriptIcon;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.SMARTStatus:
                    image = ResourceLinks.MonSmartIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.SnmpTrap:
                    image = ResourceLinks.MonSnmpIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.SqlServerStatus:
                    image = ResourceLinks.MonSqlIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.SSLCertificate:
                    image = ResourceLinks.MonSslIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.DellWarrantyStatus:
                    image = ResourceLinks.MonVendorWarrantyIcon16;
                    break;
                case Bradefen.Interfaces.RMMMonitoring.MonCheckType.EvteToStatus:
                    image = ResourceLinks.MonEvteToIcon16;
                    break;
            }
            if (image != null)
            {
                // A new bitmap is built per check item from the chosen URI, unlike the device
                // icons, which are shared frozen instances.
                Image = new BitmapImage(image);
            }

            // Returns the same instance so creation and initialization can be chained in one
            // expression.
            return this;
        }
    }
}
