/*
 * Holds one check run's data for a device and, when its command runs, opens a modal details dialog
 * chosen by the runtime type of the run's output. Inside this class only ShowDetails reads the
 * data properties, and it is reached through ShowDetailsCommand. ShowDetails builds window size
 * settings, tests CheckOutput against each known check output type, and hands the matching view
 * model the run's data. It then asks the Caliburn.Micro window manager from IoC to show that view
 * model as a dialog. An output that is null or of no listed type opens nothing.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.AntivirusCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.ApplicationCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.BackupCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EventenlogCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.FalconSecure;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.FileSizeCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HardDriveCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HttpCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HyperVCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.LoginFailedCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.MSBackupCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.PatchesCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.PerformanceCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.Ping;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.Powershell;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.RaidCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SecurePointCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SmartCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SNMPCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SQLCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SSLCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.VendorWarrantyCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EvteToCheck;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.WindowsServiceCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities;
using RMM.Checks.Shared.Entities.Antivirus;
using RMM.Checks.Shared.Entities.ApplicationCheck;
using RMM.Checks.Shared.Entities.BackupCheck;
using RMM.Checks.Shared.Entities.EventlogCheck;
using RMM.Checks.Shared.Entities.FileSizeCheck;
using RMM.Checks.Shared.Entities.HardDriveCheck;
using RMM.Checks.Shared.Entities.HttpCheck;
using RMM.Checks.Shared.Entities.HyperVCheck;
using RMM.Checks.Shared.Entities.LoginFailedCheck;
using RMM.Checks.Shared.Entities.MSBackupCheck;
using RMM.Checks.Shared.Entities.PatchesCheck;
using RMM.Checks.Shared.Entities.PerformanceCheck;
using RMM.Checks.Shared.Entities.PingCheck;
using RMM.Checks.Shared.Entities.PowershellCheck;
using RMM.Checks.Shared.Entities.RaidControllerCheck;
using RMM.Checks.Shared.Entities.SecurePointCheck;
using RMM.Checks.Shared.Entities.SmartCheck;
using RMM.Checks.Shared.Entities.SNMPCheck;
using RMM.Checks.Shared.Entities.SqlCheck;
using RMM.Checks.Shared.Entities.SslCheck;
using RMM.Checks.Shared.Entities.VendorWarrantyCheck;
using RMM.Checks.Shared.Entities.EvteToCheck;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;
using Bradefen.Interfaces.RMMMonitoring;
using PingCheckOutputResultDetailsViewModel = DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.Ping.PingCheckOutputResultDetailsViewModel;
using WindowsServiceCheckOutputResultDetailsViewModel = DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.WindowsServiceCheck.WindowsServiceCheckOutputResultDetailsViewModel;
using EvteToCheckOutputResultDetailsViewModel = DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EvteToCheck.EvteToCheckOutputResultDetailsViewModel;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow
{
    /// <summary>
    /// Plain data holder without change notification, so changing a property after a view has bound
    /// to it does not update that view.
    /// </summary>
    public class DeviceCheckTrendModel
    {
        /// <summary>
        /// Passed unchanged to every Initialize call together with DeviceI3D.
        /// </summary>
        public int CheckI3D { get; set; }

        /// <summary>
        /// Nullable and never read inside this class, so null is accepted here.
        /// </summary>
        public int? BundleI3D { get; set; }

        /// <summary>
        /// Handed as is to each details view model; no conversion or formatting happens here.
        /// </summary>
        public DateTime ExecutedAt { get; set; }

        /// <summary>
        /// Typed as object so one model can carry any check kind; ShowDetails dispatches on its
        /// runtime type, so null or an unlisted type makes the command do nothing.
        /// </summary>
        public object CheckOutput { get; set; }

        /// <summary>
        /// Passed on untyped in every branch except EvteTo; each view model interprets it.
        /// </summary>
        public object CheckInput { get; set; }

        /// <summary>
        /// The four self-healing values are forwarded only by the Application, HardDrive,
        /// WindowsService and SecurePoint branches; for other check types they are never read.
        /// </summary>
        public object SelfHealingCheckInput { get; set; }

        public object SelfHealingCheckOutput { get; set; }

        public object CheckAfterSelfHealingResult { get; set; }

        public object CheckAfterSelfHealingOutput { get; set; }

        /// <summary>
        /// Outcome of the run, forwarded unchanged to the chosen view model.
        /// </summary>
        public MonCheckResult CheckResult { set; get; }

        /// <summary>
        /// Forwarded to the view model with the other values; it plays no part in picking the view
        /// model.
        /// </summary>
        public string Name { get; set; }

        public int DeviceI3D { get; set; }
        /// <summary>
        /// Expression-bodied, so every read builds a new DelegateCommand; it is created without a
        /// can-execute check, so it is always enabled.
        /// </summary>
        public ICommand ShowDetailsCommand => new DelegateCommand(ShowDetails);

        /// <summary>
        /// The if blocks below are independent rather than else-if, so every type test runs; an
        /// output matching more than one type would end with the last matching branch's view model.
        /// </summary>
        private void ShowDetails()
        {
            // Stays null unless a branch matches; the check before showing the dialog relies on
            // this.
            ICheckOutputResultViewModel viewModel = null;

            // ExpandoObject implements IDictionary<string, object>, the settings shape the
            // Caliburn.Micro window manager takes; each key names a Window property applied to the
            // dialog window.
            dynamic settings = new System.Dynamic.ExpandoObject();
            // By default the window is resizable between 850 and 1150 units in both directions.
            settings.ResizeMode = ResizeMode.CanResize;
            settings.MaxWidth = 1150;
            settings.MinWidth = 850;
            settings.MaxHeight = 1150;
            settings.MinHeight = 850;
            // Manual sizing stops the window from growing to fit its content, so the Min and Max
            // values are the only size bounds.
            settings.SizeToContent = SizeToContent.Manual;


            // Antivirus is resolved from the IoC container instead of constructed, so the
            // container supplies its dependencies and decides its lifetime.
            if (CheckOutput is AntivirusCheckOutput antivirus)
            {
                viewModel = IoC.Get<AntivirusCheckOutputResultDetailsViewModel>();
                // Only the minima drop, to 500 by 500, while the 1150 maxima stay; this takes
                // effect because settings is read only later, by ShowDialogAsync.
                settings.MinWidth = 500;
                settings.MinHeight = 500;
                viewModel.Initialize(antivirus, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            // One of the four branches that also pass, after DeviceI3D, the self-healing output,
            // self-healing input, after-healing result and after-healing output, in that order.
            if (CheckOutput is ApplicationCheckOutput application)
            {
                viewModel = new ApplicationCheckOutputResultDetailsViewModel();
                viewModel.Initialize(application, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D, SelfHealingCheckOutput, SelfHealingCheckInput, CheckAfterSelfHealingResult, CheckAfterSelfHealingOutput);
            }

            // The plain branches all follow one pattern: construct the view model directly, then
            // pass the output cast to its own type plus the six common values.
            if (CheckOutput is BackupCheckOutput backup)
            {
                viewModel = new BackupCheckOutputResultDetailsViewModel();
                viewModel.Initialize(backup, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is EventlogCheckOutput eventlog)
            {
                viewModel = new EventlogCheckOutputResultDetailsViewModel();
                viewModel.Initialize(eventlog, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is FileSizeCheckOutput fileSize)
            {
                viewModel = new FileSizeCheckOutputResultDetailsViewModel();
                viewModel.Initialize(fileSize, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            // Another self-healing branch, with the same four extra arguments in the same order as
            // Application.
            if (CheckOutput is HardDriveCheckOutput hardDrive)
            {
                viewModel = new HardDriveCheckOutputResultDetailsViewModel();
                viewModel.Initialize(hardDrive, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D, SelfHealingCheckOutput, SelfHealingCheckInput, CheckAfterSelfHealingResult, CheckAfterSelfHealingOutput);
            }

            if (CheckOutput is HttpCheckOutput http)
            {
                viewModel = new HttpCheckOutputResultDetailsViewModel();
                viewModel.Initialize(http, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is HyperVCheckOutput hyperv)
            {
                viewModel = new HyperVCheckOutputResultDetailsViewModel();
                viewModel.Initialize(hyperv, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is LoginFailedCheckOutput loginfailed)
            {
                viewModel = new LoginFailedCheckOutputResultDetailsViewModel();
                viewModel.Initialize(loginfailed, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is MSBackupCheckOutput msbackup)
            {
                viewModel = new MSBackupCheckOutputResultDetailsViewModel();
                viewModel.Initialize(msbackup, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is PatchesCheckOutput patches)
            {
                viewModel = new PatchesCheckOutputResultDetailsViewModel();
                viewModel.Initialize(patches, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is PerformanceCheckOutput performance)
            {
                viewModel = new PerformanceCheckOutputResultDetailsViewModel();
                viewModel.Initialize(performance, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            // The name resolves through the using alias at the top, which pins it to the Ping
            // details namespace.
            if (CheckOutput is PingCheckOutput ping)
            {
                viewModel = new PingCheckOutputResultDetailsViewModel();
                viewModel.Initialize(ping, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is PowershellCheckOutput powershell)
            {
                viewModel = new PowershellCheckOutputResultDetailsViewModel();
                viewModel.Initialize(powershell, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is SmartCheckOutput smart)
            {
                viewModel = new SmartCheckOutputResultDetailsViewModel();
                viewModel.Initialize(smart, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is SNMPCheckOutput snmp)
            {
                viewModel = new SnmpCheckOutputResultDetailsViewModel();
                viewModel.Initialize(snmp, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is SqlCheckOutput sql)
            {
                viewModel = new SqlCheckOutputResultDetailsViewModel();
                viewModel.Initialize(sql, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is SslCheckOutput ssl)
            {
                viewModel = new SslCheckOutputResultDetailsViewModel();
                viewModel.Initialize(ssl, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is VendorWarrantyCheckOutput vendorWarranty)
            {
                viewModel = new VendorWarrantyCheckOutputResultDetailsViewModel();
                viewModel.Initialize(vendorWarranty, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            if (CheckOutput is EvteToCheckOutput evteToCheck)
            {
                // Also resolved through a using alias at the top to the EvteTo details namespace.
                viewModel = new EvteToCheckOutputResultDetailsViewModel();
                // Only the EvteTo branch narrows the input to its own type; if CheckInput is some
                // other type the cast yields null and that null is passed on.
                viewModel.Initialize(evteToCheck, ExecutedAt, CheckResult, Name, CheckInput as EvteToCheckInput, CheckI3D, DeviceI3D);
            }

            // Self-healing branch whose view model name is also fixed by a using alias at the top.
            if (CheckOutput is WindowsServiceCheckOutput windowsService)
            {
                viewModel = new WindowsServiceCheckOutputResultDetailsViewModel();
                viewModel.Initialize(windowsService, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D, SelfHealingCheckOutput, SelfHealingCheckInput, CheckAfterSelfHealingResult, CheckAfterSelfHealingOutput);
            }

            // Last self-healing branch; the four extra arguments follow the same order as
            // Application.
            if (CheckOutput is SecurePointCheckOutput securePoint)
            {
                viewModel = new SecurePointCheckOutputResultDetailsViewModel();
                viewModel.Initialize(securePoint, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D, SelfHealingCheckOutput, SelfHealingCheckInput, CheckAfterSelfHealingResult, CheckAfterSelfHealingOutput);
            }

            if (CheckOutput is RaidControllerCheckOutput raidController)
            {
                viewModel = new RaidControllerCheckOutputResultDetailsViewModel();
                viewModel.Initialize(raidController, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            // Like Antivirus, resolved from the container, but it keeps the default 850 to 1150
            // size bounds.
            if (CheckOutput is FalconSecureCheckOutput falconSecure)
            {
                viewModel = IoC.Get<FalconSecureCheckOutputResultDetailsViewModel>();
                viewModel.Initialize(falconSecure, ExecutedAt, CheckResult, Name, CheckInput, CheckI3D, DeviceI3D);
            }

            // With no matching type viewModel is still null here, so no window opens and no
            // message appears.
            if (viewModel != null)
            {
                // The returned task is not awaited, so ShowDetails returns without waiting for the
                // dialog to close.
                IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: settings);
            }
        }
    }
}
