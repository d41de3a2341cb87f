/*
 * Opens the create and edit dialogs for monitoring checks and builds short readable summaries of a
 * check's stored configuration. For a dialog, the check type picks a view model from the
 * Caliburn.Micro IoC container and a default window size from a static table. The view model is
 * initialised for one of four modes (new check, new template, edit check, edit template) and is
 * then passed to the window manager. For a summary, the check's JSON input is deserialized into
 * the shared RMM entity type, copied onto the matching editor input object with FromRmmEntity, and
 * its fields are placed into a localized format string. The size table and the view-model switch
 * cover the same 24 check types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.RMMMonitoring;
using Newtonsoft.Json;
using RMM.Checks.Shared;
using RMM.Checks.Shared.Entities.ApplicationCheck;
using RMM.Checks.Shared.Entities.Antivirus;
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
using RMM.Checks.Shared.Entities.RaidControllerCheck;
using RMM.Checks.Shared.Entities.SqlCheck;
using RMM.Checks.Shared.Entities.SslCheck;
using RMM.Checks.Shared.Entities.VendorWarrantyCheck;
using RMM.Checks.Shared.Entities.EvteToCheck;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.HyperV;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.EvteTo;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other;
using DocuBoard.WPF.Views.Monitoring.Checks.AntivirusCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.ApplicationCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.BackupCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.EventLogCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.FileSizeCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.HardDriveCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.HttpCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.HyperVCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.LoginFailedCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.MsBackupCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.PatchesCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.PerformanceCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.PingCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.PowershellCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.SmartCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.SNMPCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.SqlCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.SslCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.VendorWarrantyCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.EvteTo;
using DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.SecurePointCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.RaidControllerCheck;
using System.Windows;
using DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Checks
{
    /// <summary>
    /// Stateless apart from the read-only size table, so each call is independent.
    /// </summary>
    public static class MonCheckEditHelper
    {
        /// <summary>
        /// Default dialog width and height in device-independent pixels, keyed by check type, e.g.
        /// HyperVCheck opens at 1100 by 775. It holds the same 24 types that GetViewModel handles
        /// and has no entry for MonitoringComponentCheck. A type added to GetViewModel but not here
        /// makes the Show methods throw KeyNotFoundException at the lookup, after the view model
        /// has already been resolved.
        /// </summary>
        private static readonly Dictionary<MonCheckType, (int width, int height)> WindowDefaultSizes = new Dictionary
            <MonCheckType, (int width, int height)>
            {
                {MonCheckType.ApplicationCheck, (900, 650)},
                {MonCheckType.EventlogCheck, (900, 550)},
                {MonCheckType.FileSizeCheck, (900, 550)},
                {MonCheckType.HardDriveCheck, (800, 700)},
                {MonCheckType.HttpCheck, (650, 500)},
                {MonCheckType.LoginFailedCheck, (750, 450)},
                {MonCheckType.PatchesCheck, (900, 550)},
                {MonCheckType.PerformanceCheck, (750, 500)},
                {MonCheckType.PingCheck, (800, 500)},
                {MonCheckType.WindowsServiceCheck, (1100, 700)},
                {MonCheckType.AntivirusCheck, (750, 450)},
                {MonCheckType.BackupCheck, (650, 500)},
                {MonCheckType.HyperVCheck, (1100, 775)},
                {MonCheckType.MSBackupCheck, (650, 400)},
                {MonCheckType.PowershellCheck, (1100, 700)},
                {MonCheckType.SmartCheck, (750, 450)},
                {MonCheckType.SNMPCheck, (900, 580)},
                {MonCheckType.SqlCheck, (1100, 700)},
                {MonCheckType.SslCheck, (650, 400)},
                {MonCheckType.VendorWarrantyCheck, (750, 450)},
                {MonCheckType.EvteToCheck, (1100, 700)},
                {MonCheckType.SecurePointCheck, (1100, 900)},
                {MonCheckType.RaidControllerCheck, (650, 400)},
				{MonCheckType.FalconSecureCheck, (800, 600)}
            };

        /// <summary>
        /// Maps a check type to its concrete edit view model, resolved from the IoC container, and
        /// returns it as the shared base type so the callers can initialise it the same way.
        /// Whether each call yields a fresh instance depends on how the container registers the
        /// type.
        /// </summary>
        private static MonCheckEditBaseViewModel GetViewModel(MonCheckType type)
        {
            // One case per editable check type; the class names of the view models do not always
            // follow the enum names (e.g. WindowsServiceCheck resolves
            // MonWinServiceCheckEditViewModel).
            switch (type)
            {
                case MonCheckType.ApplicationCheck:
                    return IoC.Get<MonApplicationCheckEditViewModel>();
                case MonCheckType.EventlogCheck:
                    return IoC.Get<MonEventLogCheckEditViewModel>();
                case MonCheckType.FileSizeCheck:
                    return IoC.Get<MonFileSizeCheckEditViewModel>();
                case MonCheckType.HardDriveCheck:
                    return IoC.Get<MonHardDriveCheckEditViewModel>();
                case MonCheckType.HttpCheck:
                    return IoC.Get<MonHttpCheckEditViewModel>();
                case MonCheckType.LoginFailedCheck:
                    return IoC.Get<MonLoginFailedCheckEditViewModel>();
                case MonCheckType.PatchesCheck:
                    return IoC.Get<MonPatchesCheckEditViewModel>();
                case MonCheckType.PerformanceCheck:
                    return IoC.Get<MonPerformanceCheckEditViewModel>();
                case MonCheckType.PingCheck:
                    return IoC.Get<MonPingCheckEditViewModel>();
                case MonCheckType.WindowsServiceCheck:
                    return IoC.Get<MonWinServiceCheckEditViewModel>();
                case MonCheckType.AntivirusCheck:
                    return IoC.Get<MonAntivirusCheckEditViewModel>();
                case MonCheckType.BackupCheck:
                    return IoC.Get<MonBackupCheckEditViewModel>();
                case MonCheckType.HyperVCheck:
                    return IoC.Get<MonHyperVCheckEditViewModel>();
                case MonCheckType.MSBackupCheck:
                    return IoC.Get<MonMsBackupCheckEditViewModel>();
                case MonCheckType.PowershellCheck:
                    return IoC.Get<MonPowershellCheckEditViewModel>();
                case MonCheckType.SmartCheck:
                    return IoC.Get<MonSmartCheckEditViewModel>();
                case MonCheckType.SNMPCheck:
                    return IoC.Get<MonSNMPCheckEditViewModel>();
                case MonCheckType.SqlCheck:
                    return IoC.Get<MonSqlCheckEditViewModel>();
                case MonCheckType.SslCheck:
                    return IoC.Get<MonSslCheckEditViewModel>();
                case MonCheckType.VendorWarrantyCheck:
                    return IoC.Get<MonVendorWarrantyCheckEditViewModel>();
                case MonCheckType.EvteToCheck:
                    return IoC.Get<MonEvteToCheckEditViewModel>();
                case MonCheckType.SecurePointCheck:
                    return IoC.Get<SecurePointCheckEditViewModel>();
                case MonCheckType.RaidControllerCheck:
                    return IoC.Get<RaidControllerCheckEditViewModel>();
				case MonCheckType.FalconSecureCheck:
					return IoC.Get<FalconSecureCheckEditViewModel>();
				// Any type without a case, including MonitoringComponentCheck, throws
				// NotImplementedException with a localized message. No dialog is opened for such
				// types.
				default:
                    throw new NotImplementedException(LocalizedStrings.MonCheckEditHelper_GetViewModel_FehlerUnbekannterCheckTyp);
            }
        }

        /// <summary>
        /// Shows the edit view of the specified check type for creating a new monitoring check
        /// </summary>
        /// <param name="type">check type</param>
        /// <param name="deviceI3D">device id</param>
        /// <param name="customerI3D">customer id</param>
        /// <param name="deviceClass">type of the device report</param>
        public static void ShowCreateCheckView(MonCheckType type, int deviceI3D, int customerI3D, string deviceClass)
        {
            // GetViewModel runs before the size lookup, so an unsupported type fails with
            // NotImplementedException rather than KeyNotFoundException.
            var vm = GetViewModel(type);
            var windowSize = WindowDefaultSizes[type];
            // The view model must be initialised before it is shown, so the view binds to data for
            // the given device, customer and device class from the start.
            vm.InitializeCreate(deviceI3D, customerI3D, deviceClass);
            // The returned task is not awaited, so this method returns without waiting for the
            // dialog to close. The window is resizable, and the table only supplies its starting
            // size.
            IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, ResizeMode.CanResize, windowSize.width, windowSize.height);
        }

        /// <summary>
        /// Opens the editor for a new check template, which is not tied to any device or customer,
        /// so no ids are passed.
        /// </summary>
        public static void ShowCreateCheckTemplateView(MonCheckType type)
        {
            var vm = GetViewModel(type);
            var windowSize = WindowDefaultSizes[type];
            // Uses the parameterless template initialiser in place of InitializeCreate; the lookup
            // and show steps are the same as in ShowCreateCheckView.
            vm.InitializeCreateTemplate();
            IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, ResizeMode.CanResize, windowSize.width, windowSize.height);
        }

        /// <summary>
        /// Shows the edit view of the specified check for editing an existing monitoring check
        /// </summary>
        /// <param name="check">input check</param>
        /// <param name="deviceI3D">device id</param>
        /// <param name="customerI3D">customer id</param>
        public static void ShowEditCheckView(MonCheck check, int deviceI3D, int customerI3D)
        {
            // The check's own CheckType selects both the view model and the window size, so check
            // must be non-null.
            var vm = GetViewModel(check.CheckType);
            var windowSize = WindowDefaultSizes[check.CheckType];
            // The existing check is handed to the view model together with the device and customer
            // it belongs to, so the editor can load and save it in that context.
            vm.InitializeEdit(check, deviceI3D, customerI3D);
            IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, ResizeMode.CanResize, windowSize.width, windowSize.height);
        }

        /// <summary>
        /// Shows the edit view of the specified check for editing an existing monitoring check template
        /// </summary>
        /// <param name="check">input check</param>
        public static void ShowEditCheckTemplateView(MonCheck check)
        {
            var vm = GetViewModel(check.CheckType);
            var windowSize = WindowDefaultSizes[check.CheckType];
            // Templates reuse the regular edit initialiser, with 0 passed for both the device id
            // and the customer id.
            vm.InitializeEdit(check, 0, 0);
            IoC.Get<IWindowManager>().ShowDialogAsync(vm, null, ResizeMode.CanResize, windowSize.width, windowSize.height);
        }

        #region Get check descriptions

        /// <summary>
        /// Gets the described for the specified input and type
        /// </summary>
        /// <param name="checkInput">input to describe</param>
        /// <param name="checkType">type of the input</param>
        /// <returns>readable description of the input</returns>
        public static string GetCheckDescription(string checkInput, MonCheckType checkType)
        {
            // Most cases parse checkInput as JSON into the RMM entity for that type and map it
            // onto the editor input class before reading fields. A null checkInput makes
            // JsonConvert.DeserializeObject throw ArgumentNullException, and malformed JSON makes
            // it throw a JsonException. The Powershell, Smart, SNMP, SecurePoint and
            // MonitoringComponent cases return fixed text and never read checkInput.
            switch (checkType)
            {
                case MonCheckType.ApplicationCheck:
                    {
                        var mappedCheckInput = new MonApplicationCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<ApplicationCheckInput>(checkInput));
                        // Slot 0 is a line break and slot 1 is the application name. Slot 2 is
                        // empty when ErrorIfNotRunning is true and holds a localized negating word
                        // otherwise, so one format string covers both behaviours.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Andwendung1CheckSchlägt2FehlWennDieAnwendungNichtLäuft0,
                            Environment.NewLine, mappedCheckInput.ApplicationName, mappedCheckInput.ErrorIfNotRunning ? "" : LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Nicht);
                    }
                case MonCheckType.EventlogCheck:
                    {
                        var mappedCheckInput = new MonEventlogCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<EventlogCheckInput>(checkInput));
                        // Log name, event id, source and level are formatted first. A suffix is
                        // added only when EventIdFilter has entries; EmptyIfNull treats a null
                        // list as empty. The blacklist flag picks which prefix is used, and the
                        // ids are joined with a localized separator. For example, a blacklist of
                        // 4624 and 4625 appends the blacklist prefix followed by "4624", the
                        // separator and "4625". The Select(id => id) call passes each id through
                        // unchanged.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_LogName0EventID1Quelle2Typ3, mappedCheckInput.LogName,
                            mappedCheckInput.EventId, mappedCheckInput.Source,
                            mappedCheckInput.EventLevel) + (mappedCheckInput.EventIdFilter.EmptyIfNull().Any() ? (mappedCheckInput.EventIdFilterIsBlacklist ? LocalizedStrings.MonCheckEditHelper_GetCheckDescription_UndNichtMitVervlauf + string.Join(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Ind, mappedCheckInput.EventIdFilter.Select(id => id)) :
                            LocalizedStrings.MonCheckEditHelper_GetCheckDescription_UndMitVervlauf + string.Join(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Ind, mappedCheckInput.EventIdFilter.Select(id => id))) : "");
                    }
                case MonCheckType.FileSizeCheck:
                    {
                        var mappedCheckInput = new MonFileSizeCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<FileSizeCheckInput>(checkInput));
                        // Summarises a file size check by its target path alone; the size limits
                        // are not included.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Ziel0, mappedCheckInput.Path);
                    }
                case MonCheckType.HardDriveCheck:
                    {
                        var mappedCheckInput = new MonHardDriveCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<HardDriveCheckInput>(checkInput));

                        // ScanAllFoundDrives is nullable, and null counts as false, so the text
                        // falls back to naming the single configured drive letter.
                        if (mappedCheckInput.ScanAllFoundDrives ?? false)
                        {
                            return LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Alle_Laufwerke;
                        }

                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Laufwerk0, mappedCheckInput.HardDriveLetter);
                    }
                case MonCheckType.HttpCheck:
                    {
                        var mappedCheckInput = new MonHttpCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<HttpCheckInput>(checkInput));
                        // Shows the URL and the timeout in seconds.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Ziel0TimeoutInSekunden1, mappedCheckInput.Url, mappedCheckInput.TimeOutSeconds);
                    }
                case MonCheckType.LoginFailedCheck:
                    {
                        var mappedCheckInput = new MonLoginFailedCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<LoginFailedCheckInput>(checkInput));
                        // Warning and error thresholds for the number of failed login attempts.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_AnzahlFehlversucheFürWarnung0FürFehler1, mappedCheckInput.Warning, mappedCheckInput.Error);
                    }
                case MonCheckType.PatchesCheck:
                    {
                        var mappedCheckInput = new MonPatchesCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<PatchesCheckInput>(checkInput));
                        // Warning and error thresholds for the number of pending patches.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_AnzahlAusstehendePatchesFürWarnung0FürFehler1, mappedCheckInput.WarningLimit, mappedCheckInput.ErrorLimit);
                    }
                case MonCheckType.PerformanceCheck:
                    {
                        var mappedCheckInput = new MonPerformanceCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<PerformanceCheckInput>(checkInput));
                        // Concatenates four labelled thresholds, CPU warning and error and then
                        // RAM warning and error, and formats each value as "{0}%". A warning of 80
                        // renders as "80%". The same error label is reused for CPU and RAM. Both
                        // ProcessorCheckConfiguration and MemoryCheckConfiguration must be
                        // non-null after mapping, or a NullReferenceException is thrown.
                        return LocalizedStrings.MonCheckEditHelper_GetCheckDescription_CPUWarnungAb + string.Format(@"{0}%", mappedCheckInput.ProcessorCheckConfiguration.WarningPercent) +
                            LocalizedStrings.MonCheckEditHelper_GetCheckDescription_FehlerAb + string.Format(@"{0}%", mappedCheckInput.ProcessorCheckConfiguration.ErrorPercent) + LocalizedStrings.MonCheckEditHelper_GetCheckDescription_RAMWarnungAb + string.Format(@"{0}%", mappedCheckInput.MemoryCheckConfiguration.WarningPercent) +
                            LocalizedStrings.MonCheckEditHelper_GetCheckDescription_FehlerAb + string.Format(@"{0}%", mappedCheckInput.MemoryCheckConfiguration.ErrorPercent);
                    }
                case MonCheckType.PingCheck:
                    {
                        var mappedCheckInput = new MonPingCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<PingCheckInput>(checkInput));
                        // Summarises a ping check by its target only.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Ziel0, mappedCheckInput.Target);
                    }
                case MonCheckType.WindowsServiceCheck:
                    {
                        var mappedCheckInput = new MonWinServiceCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<WindowsServiceCheckInput>(checkInput));
                        // Slot 0 holds a localized "automatic start type" label when
                        // AllAutostartServices is set, and the number of listed services
                        // otherwise. Slot 1 is always the first service name, or null (rendered
                        // empty) if the list is empty. For example, Spooler and W32Time give "2"
                        // and "Spooler". WindowsServiceNames must be non-null even when
                        // AllAutostartServices is set, because both branches read it.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_AnzahlÜberwachterDienste01,
                            mappedCheckInput.AllAutostartServices
                                ? LocalizedStrings.MonCheckEditHelperStarttypautomatisch
                                : mappedCheckInput.WindowsServiceNames.Count.ToString() ?? "", mappedCheckInput.WindowsServiceNames.FirstOrDefault());
                    }
                case MonCheckType.AntivirusCheck:
                    {
                        var mappedCheckInput = new MonAntivirusCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<AntivirusCheckInput>(checkInput));
                        // Slot 0 is empty when IgnoreWinDefender is true and holds a localized
                        // negating word otherwise, mirroring the application case.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_ÜberprüftObEinAntivirenprogrammInstalliertIstWindowsDefenderWird0Ignoriert,
                            mappedCheckInput.IgnoreWinDefender ? "" : LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Nicht2);
                    }
                case MonCheckType.BackupCheck:
                    {
                        var mappedCheckInput = new MonBackupCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<BackupCheckInput>(checkInput));

                        // The wording depends on the backup product. DataProtectionManager reports
                        // either all protected items or one selected item, Arcserve reports that
                        // all jobs are watched, and every other type reports a single job id.
                        switch (mappedCheckInput.BackupCheckType)
                        {
                            case BackupCheckType.DataProtectionManager:
                            {
                                // A null, empty or whitespace ProtectedItemGuid is read as
                                // "monitor every protected item of the device"; any other value
                                // means one selected item. RmmBackupCheckConfiguration must be
                                // non-null here.
                                return string.IsNullOrWhiteSpace(mappedCheckInput.RmmBackupCheckConfiguration.ProtectedItemGuid) ? LocalizedStrings.MonCheckEditHelper_GetCheckDescription_ueberwacht_alle_geschuetzten_Elemente_des_Geraets : LocalizedStrings.MonCheckEditHelper_GetCheckDescription_ueberwacht_das_ausgewaehlte_geschuetztes_Element;

                            }
                            case BackupCheckType.Arcserve:
                                return LocalizedStrings.MonCheckEditHelper_GetCheckDescription_EswerdenAlleJobsÜberwacht;
                            default:
                                // WindowsBackup shows JobGuid. Any other type reaching this branch
                                // shows ArcserveConfiguration?.JobId, where the null-conditional
                                // access gives null and therefore an empty slot when that
                                // configuration is absent.
                                return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_ÜberwachtDenJobMitDerID0, mappedCheckInput.BackupCheckType == BackupCheckType.WindowsBackup ? mappedCheckInput.JobGuid : mappedCheckInput.ArcserveConfiguration?.JobId);

                        }
                    }
                case MonCheckType.HyperVCheck:
                    {
                        var mappedCheckInput = new MonHyperVCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<HyperVCheckInput>(checkInput));
                        // Shows the host name and the number of configured virtual machine
                        // entries; MachineConfigurations must be non-null for Count.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Überwacht0Und1MaschineNAufDiesemRechner, mappedCheckInput.Hostname, mappedCheckInput.MachineConfigurations.Count);
                    }
                case MonCheckType.MSBackupCheck:
                    {
                        var mappedCheckInput = new MonMsBackupCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<MSBackupCheckInput>(checkInput));
                        // Warning and error limits, in days, for how old the last backup may be.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_VerstricheneTageFürWarnung0FürFehler1, mappedCheckInput.MaxAgeInDaysWarning, mappedCheckInput.MaxAgeInDaysError);
                    }
                case MonCheckType.PowershellCheck:
                    {
                        // Fixed text; the script itself is not summarised.
                        return LocalizedStrings.MonCheckEditHelper_GetCheckDescription_FührtEinPowershellSkriptAus;
                    }
                case MonCheckType.SmartCheck:
                    {
                        // Fixed text covering all disks, since this case has no per-check settings
                        // to show.
                        return LocalizedStrings.MonCheckEditHelper_GetCheckDescription_ÜberwachtAlleFestplattenAufAnzeichenFürZukünftigeProbleme;
                    }
                case MonCheckType.SqlCheck:
                    {
                        var mappedCheckInput = new MonSqlCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<SqlCheckInput>(checkInput));
                        // Names the target server and database; the SQL script text is not
                        // included.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_FührtEinSQLSkriptAufDemServer0AufDerDatenbank1Aus,
                            mappedCheckInput.Server, mappedCheckInput.Database);
                    }
                case MonCheckType.SslCheck:
                    {
                        var mappedCheckInput = new MonSslCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<SslCheckInput>(checkInput));
                        // Website URL plus the warning and error thresholds for remaining days.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Webseite0VerbleibendeTageFürWarnung1FürFehler2,
                            mappedCheckInput.Url, mappedCheckInput.RemainingDaysWarning, mappedCheckInput.RemainingDaysError);
                    }
                case MonCheckType.VendorWarrantyCheck:
                    {
                        var mappedCheckInput = new MonVendorWarrantyCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<VendorWarrantyCheckInput>(checkInput));
                        // Warning and error thresholds for remaining warranty days.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_VerbleibendeTageFürWarnung0FürFehler1, mappedCheckInput.RemainingDaysWarning, mappedCheckInput.RemainingDaysError);

                    }
                case MonCheckType.EvteToCheck:
                    {
                        var mappedCheckInput = new MonEvteToCheckInput();
                        mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<EvteToCheckInput>(checkInput));
                        // Host name, machine count and datastore limit count; both collections
                        // must be non-null after mapping.
                        return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Überwacht01MaschineNUnd2LUNsAufDiesemRechner, mappedCheckInput.Hostname,
                            mappedCheckInput.EvteToCheckMachineConfigurations.Count, mappedCheckInput.DatastoreLimitConfigurations.Count);
                    }
                case MonCheckType.SNMPCheck:
                    {
                        // Fixed text; the configured devices are not listed.
                        return LocalizedStrings.MonCheckEditHelper_GetCheckDescription_ÜberwachtDieSNMPVerbindungZuVerschiedenenGeräten;
                    }
                case MonCheckType.SecurePointCheck:
                {
                    // Fixed text without reading checkInput.
                    return LocalizedStrings.MonCheckEditHelper_GetCheckDescription_Überwacht_den_Zustand_des_Securepoint_Systems_;
                }
                case MonCheckType.RaidControllerCheck:
                {
                    var mappedCheckInput = new MonRaidControllerCheckInput();
                    mappedCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<RaidControllerCheckInput>(checkInput));
                    // Shows the configured command-line tool path as the only detail.
                    return string.Format(LocalizedStrings.MonCheckEditHelper_GetCheckDescription_CLI_Pfad___0_, mappedCheckInput.Path);
                }
                // This type has a description but no edit dialog, because GetViewModel and the
                // size table do not contain it.
                case MonCheckType.MonitoringComponentCheck:
                    return LocalizedStrings.LetzterKontaktMitDemGerät;
                case MonCheckType.FalconSecureCheck:
                    // The input is still parsed and mapped, so invalid JSON throws here as in the
                    // other parsing cases, but the returned text is fixed and does not use the
                    // mapped values.
                    var falconSecureCheckInput = new FalconSecureCheckInput();
                    falconSecureCheckInput.FromRmmEntity(JsonConvert.DeserializeObject<FalconSecureInput>(checkInput));
                    return LocalizedStrings.MonCheckEditHelper_Überwacht_FalconSecure_Sicherheitsmetriken_für_Geräte_und_Kunden;
                // Unknown types get a localized placeholder instead of an exception, unlike
                // GetViewModel, so lists can still render checks of unrecognised types.
                default:
                    return LocalizedStrings.MonCheckEditHelper_GetCheckDescription_UnbekannterSensor;
            }
        }

        #endregion
    }
}
