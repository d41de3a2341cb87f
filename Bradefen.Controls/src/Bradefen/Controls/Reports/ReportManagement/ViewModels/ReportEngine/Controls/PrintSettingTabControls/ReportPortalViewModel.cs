/*
 * Portal commands for the report settings tab: uploading the selected report to the portal, and
 * removing a portal report from it. The constructor decides once, from the license customer number
 * and the current user's app rights, whether the admin commands are shown. Each command runs its
 * connector call on a worker thread, keeps a wait message and a progress bar open for the length
 * of the call, and shows the result in a message box on the UI thread. The selected item, the
 * connector and the dialogs all come from the parent SettingsViewModel.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Controls.Resources;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls.PrintSettingTabControls
{
    public class ReportPortalViewModel : BindableBase
    {
        public AsyncCommand UploadReportCommand { get; set; }
        public AsyncCommand DeactivateReportCommand { get; set; }

        internal SettingsViewModel Parent { get; private set; }
        public bool AdminCommandsActive { get; set; }

        public ReportPortalViewModel(SettingsViewModel parent)
        {
            Parent = parent;
            UploadReportCommand = new AsyncCommand(UploadReportAction);
            DeactivateReportCommand = new AsyncCommand(DeactivateReportAction);

            // .Result blocks the constructor until the connector returns, so creating this view
            // model waits on both lookups.
            var customerNumber = Parent._connector.GetLicenseCustomerNumber().Result;
            // The customer number is compared with one fixed value; any other number leaves the
            // admin commands off.
            var isCrcCustomer = customerNumber.Data == 10036;

            var appRights = Parent._connector.CurrentUserAppRights().Result;

            // If the app-rights list is null, the user is treated as not having the right.
            var hasAdminAppRight = appRights?.Any(f => f.I3D == 99999458) ?? false;

            // Both conditions must hold. This is set only here, and the auto-property raises no
            // PropertyChanged.
            AdminCommandsActive = isCrcCustomer && hasAdminAppRight;
        }

        private async Task DeactivateReportAction()
        {
            // The work runs on the thread pool, which is why the message box further down is sent
            // back through the dispatcher.
            await Task.Run(async () =>
            {
                // Only portal report items can be removed; any other selection, including none,
                // makes the command do nothing.
                if (Parent.SelectedItem is not PortalReportViewModel reportViewModel)
                {
                    return;
                }

                // Both using blocks close the wait message and the progress bar once the call
                // ends, and they also close them if the call throws.
                using (Parent._connectorDialogs.PushMessage(LocalizedStrings.ReportPortalViewModel_DeactivateReportAction_ReportAusDemPortalEntfernenWaiting))
                {
                    using (Parent._connectorDialogs.ShowProgressBar())
                    {
                        // The portal identifies the group by its Guid, passed as a string, while
                        // the upload call below uses the group's I3D.
                        var result = await Parent._connector.DeactivatePortalReport(reportViewModel.PortalReport,
                            reportViewModel.ParentGroup.ReportGroup.Guid.ToString());

                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            // Only Error shows the server's message; any other status shows the
                            // fixed success text.
                            if (result.Status == ResultStatus.Error)
                            {
                                Parent._connectorDialogs.ShowMessageBox(LocalizedStrings.ReportPortalViewModel_DeactivateReportAction_ReportAusDemPortalEntfernen,
                                    result.Message,
                                    MessageBoxButton.OK);
                            }
                            else
                            {
                                Parent._connectorDialogs.ShowMessageBox(LocalizedStrings.ReportPortalViewModel_DeactivateReportAction_ReportAusDemPortalEntfernen,
                                    LocalizedStrings.ReportPortalViewModel_DeactivateReportAction_ReportErfolgreichAusDemPortalEntfernt,
                                    MessageBoxButton.OK);
                            }
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Action for uploading reports to the Portal
        /// </summary>
        private async Task UploadReportAction()
        {
            await Task.Run(async () =>
            {
                // Only a regular report item can be uploaded; any other selection, including none,
                // makes the command do nothing.
                if (Parent.SelectedItem is not ReportViewModel report)
                {
                    return;
                }

                using (Parent._connectorDialogs.PushMessage(LocalizedStrings.ReportPortalViewModel_UploadReportAction_ReportHochladenWaiting))
                {
                    using (Parent._connectorDialogs.ShowProgressBar())
                    {
                        var result = await Parent._connector.UploadReportToPortal(report.GetReportData().I3D, report.ParentGroup.ReportGroup.I3D);

                        // Success and Warning both mark the report as a portal report; this flag
                        // is set on the worker thread, before the dispatcher call.
                        if (result.Status != ResultStatus.Error)
                        {
                            report.IsPortalReport = true;
                        }

                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            switch (result.Status)
                            {
                                case ResultStatus.Success:
                                    Parent._connectorDialogs.ShowMessageBox(LocalizedStrings.ReportPortalViewModel_UploadReportAction_ReportUpload,
                                        "Report erfolgreich hochgeladen",
                                        MessageBoxButton.OK);
                                    break;
                                case ResultStatus.Warning:
                                    Parent._connectorDialogs.ShowMessageBox(LocalizedStrings.ReportPortalViewModel_UploadReportAction_ReportUpload,
                                        string.Format(LocalizedStrings.ReportPortalViewModel_UploadReportAction_ReportErfolgreichMitWarnungHochgeladen01, Environment.NewLine, result.Message),
                                        MessageBoxButton.OK);
                                    break;
                                // On Error the report keeps its previous IsPortalReport value.
                                case ResultStatus.Error:
                                    Parent._connectorDialogs.ShowMessageBox(LocalizedStrings.ReportPortalViewModel_UploadReportAction_ReportUpload,
                                        string.Format(LocalizedStrings.ReportPortalViewModel_UploadReportAction_ReportHochgeladenFehlgeschlagen01, Environment.NewLine, result.Message),
                                        MessageBoxButton.OK);
                                    break;
                                default:
                                    // A status outside these three throws inside the dispatcher
                                    // callback.
                                    throw new ArgumentOutOfRangeException();
                            }
                        });
                    }
                }
            });
        }

    }
}
