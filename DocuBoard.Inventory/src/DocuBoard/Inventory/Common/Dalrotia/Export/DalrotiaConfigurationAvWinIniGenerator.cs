/*
 * Converts the antivirus product's avwin.ini settings file to and from an
 * AssetManagementDalrotiaConfigurationDTO. ReadConfiguration loads the file from a directory,
 * drops lines that start with '#', parses the rest with IniParser and hands the result to
 * IniDataToConfiguration, which fills a DTO one section at a time and uses a literal default where
 * a key is missing. SaveConfiguration goes the other way: CreateIniFile builds a fresh IniData
 * from the DTO, and IniParser writes it over the file as UTF-16. Repeated entries, such as
 * excluded paths, are stored as numbered keys: StringListToIni writes them and IniDataToStringList
 * collects them back by key prefix. The class keeps no mutable state of its own beyond the two
 * injected services, so the public methods need no particular call order.
 */
using System;
using DocuBoard.Inventory.Interfaces;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Common.Dalrotia.Extensions;
using Bradefen.Interfaces.Dalrotia;
using IniParser;
using IniParser.Model;

namespace DocuBoard.Inventory.Common.Dalrotia.Export
{
/// <summary>
/// Maps the antivirus settings file between its INI form and AssetManagementDalrotiaConfigurationDTO.
/// Reading and saving both catch every exception and return it as an error Result, so callers never
/// see a throw from this class.
/// </summary>
public class DalrotiaConfigurationAvWinIniGenerator
{
/// <summary>
/// Used only to build the localized heading of the error results that ReadConfiguration and
/// SaveConfiguration return.
/// </summary>
private readonly IBradefenLocalization _bradefenLocalization;
/// <summary>
/// Not called directly in this class; it is passed on to the scan-flag and firewall conversion
/// helpers on both the read path and the write path.
/// </summary>
private readonly IInventoryLogger _logger;

/// <summary>
/// Both public methods treat their path argument as a directory and join this name to it. For a
/// directory C:\cfg, the file that is read and written is C:\cfg\avwin.ini.
/// </summary>
public const string IniFileName = "avwin.ini";
public DalrotiaConfigurationAvWinIniGenerator(IBradefenLocalization bradefenLocalization, IInventoryLogger logger)
{
_bradefenLocalization = bradefenLocalization;
_logger = logger;
}
/// <summary>
/// Returns the parsed settings on success. Any failure comes back as an error result whose text is
/// the localized heading followed by the exception message; failures range from a missing file to a
/// value that is not a valid number or enum. When oldConfiguration is given, that same object is
/// filled and returned, so values the INI does not carry, such as the password, are kept from it.
/// </summary>
public Result<AssetManagementDalrotiaConfigurationDTO> ReadConfiguration(string configPath, AssetManagementDalrotiaConfigurationDTO oldConfiguration = null)
{
try
{
// ReadAllLines picks the encoding from a byte order mark when one is present, which lets the
// UTF-16 file written by SaveConfiguration be read back.
var content = File.ReadAllLines(Path.Combine(configPath, IniFileName));

// The kept lines are joined again with AppendLine so the parser gets one multi-line string instead
// of an array.
var iniLines = new StringBuilder();
// Only lines whose very first character is '#' are dropped. A line such as "  # note", with
// leading spaces, is kept and passed to the parser unchanged.
foreach (var line in content.Where(x => !x.StartsWith("#")))
{
iniLines.AppendLine(line);
}

// The filtered text is parsed from memory rather than read with ReadFile, because the file on disk
// still holds the '#' lines that were just removed.
var data = new FileIniDataParser().Parser.Parse(iniLines.ToString());
// Exceptions thrown while mapping, such as Enum.Parse on an unknown name or Convert.ToInt32 on
// text, reach the catch below in the same way as I/O and parsing errors do.
var newConfiguration = IniDataToConfiguration(data, oldConfiguration);
// The success result wraps the same DTO instance that was filled, which is oldConfiguration when
// the caller passed one.
return Result<AssetManagementDalrotiaConfigurationDTO>.AsSuccess(newConfiguration);
}
catch (Exception e)
{
// The localized heading and the exception message are separated by a newline. The German text is
// the fallback that GetLocalizedString receives together with the key.
return Result<AssetManagementDalrotiaConfigurationDTO>.AsError($"{_bradefenLocalization.GetLocalizedString("21521", "Fehler beim Laden der Ini-File:")}\n{e.Message}");
}
}
/// <summary>
/// The file is rebuilt entirely from configuration. Keys in an existing avwin.ini that
/// CreateIniFile does not produce are not carried over, because the file's content is replaced by
/// the newly built data.
/// </summary>
public Result SaveConfiguration(AssetManagementDalrotiaConfigurationDTO configuration, string path)
{
try
{
// CreateIniFile runs inside the try, so a failure while converting a value also becomes an error
// result, not only a failure while writing.
var data = CreateIniFile(configuration);

var parser = new FileIniDataParser();
// Encoding.Unicode is UTF-16 little-endian. The read path relies on File.ReadAllLines detecting
// this from the byte order mark.
parser.WriteFile(Path.Combine(path, IniFileName), data, Encoding.Unicode);
// Success carries no value; the caller only learns that the file was written.
return Result.AsSuccess();
}
catch (Exception e)
{
// Unlike the read error, the line break here is part of the fallback text itself, so the exception
// message follows it directly.
return Result.AsError($"{_bradefenLocalization.GetLocalizedString("16244", "Fehler beim Erstellen der Ini-File:\n")}{e.Message}");
}
}

/// <summary>
/// Fills the DTO one section at a time, using the same pattern for each key: a missing key reads as
/// null, the literal after ?? takes its place, and the resulting string is converted. Flags go
/// through Convert.ToInt32 and then Convert.ToBoolean, so "0" gives false, any other integer such
/// as "2" gives true, and "yes" throws FormatException. Enums go through Enum.Parse, which accepts
/// a member name or a number; "7" yields the value 7 whether or not a member is defined with it.
/// String keys without ?? stay null when they are absent.
/// </summary>
private AssetManagementDalrotiaConfigurationDTO IniDataToConfiguration(IniData data,
AssetManagementDalrotiaConfigurationDTO oldConfiguration = null)
{
// Reusing oldConfiguration means the caller's object is changed in place and returned, not copied.
// Fields this method does not assign, such as Password, keep their earlier values.
var dto = oldConfiguration ?? new AssetManagementDalrotiaConfigurationDTO();

// app passwörter sind nicht im ini vorhanden.
dto.ApplyPassword = !string.IsNullOrWhiteSpace(dto.Password);

// Dalrotia Anti-Malawre Core
dto.ProtectProcesses = (DalrotiaProtectProcessesEnum)Enum.Parse(typeof(DalrotiaProtectProcessesEnum), data["COMMON"]["ProtectProcesses"] ?? "2");//ok
// For example, UseSystemTempPath=1 gives true, and a missing key falls back to "0" and gives
// false.
dto.UseSystemTempPath = Convert.ToBoolean(Convert.ToInt32(data["COMMON"]["UseSystemTempPath"] ?? "0"));
dto.TempDirectory = data["COMMON"]["TempDirectory"] ?? "C:\\ProgramData\\Dalrotia\\Antivirus\\TEMP\\";
// PrefixDiff has no ?? default; when the key is absent, the helper receives null and its result is
// stored as it is.
dto.PrefixDiff = data["COMMON"]["PrefixDiff"].FromDalrotiaIniConfigurationString();//ok
// The helper yields a nullable value. When that is null, GetValueOrDefault stores the enum's
// default value instead of throwing.
dto.SecurityExtension = data["COMMON"]["SecurityExtension"].GetPasswordEnumFromHexString().GetValueOrDefault();
// Both modified-file flags default to enabled ("1") when their keys are missing.
dto.ModifiedFilesProtection = Convert.ToBoolean(Convert.ToInt32(data["COMMON"]["ModifiedFilesProtection"] ?? "1"));//ok
dto.ModifiedFilesProtectionWarning = Convert.ToBoolean(Convert.ToInt32(data["COMMON"]["ModifiedFilesProtectionWarning"] ?? "1"));//ok
dto.AcousticWarningMode = (DalrotiaAcousticWarningModeEnum)Enum.Parse(typeof(DalrotiaAcousticWarningModeEnum), data["COMMON"]["AcousticWarningMode"] ?? "1");//ok


// E-Mail
dto.SmtpHostName = data["SENDMSG"]["SmtpHostName"];//ok
// The port goes through Convert.ToInt32, so a port that is not a number aborts the whole read. A
// missing key gives 25.
dto.SmtpHostNamePort = Convert.ToInt32(data["SENDMSG"]["SmtpHostNamePort"] ?? "25");//ok
dto.SmtpSenderAddress = data["SENDMSG"]["SmtpSenderAddress"];//ok
// Authentication defaults to off. The login below has no default and stays null when absent.
dto.SmtpUseAuthentication = Convert.ToBoolean(Convert.ToInt32(data["SENDMSG"]["SmtpUseAuthentication"] ?? "0"));//ok
dto.SmtpUserLogin = data["SENDMSG"]["SmtpUserLogin"];//ok
dto.OnAccessSmtpMailEnabled = Convert.ToBoolean(Convert.ToInt32(data["SENDMSG"]["OnAccessSmtpMailEnabled"] ?? "0"));//ok
// A missing events key falls back to "24", which Enum.Parse turns into the enum value 24.
dto.OnAccessSmtpMailSendEvents = (DalrotiaAccessSmtpMailSendEventEnum)Enum.Parse(typeof(DalrotiaAccessSmtpMailSendEventEnum), data["SENDMSG"]["OnAccessSmtpMailSendEvents"] ?? "24");//ok
dto.OnAccessSmtpReceipientAddress = data["SENDMSG"]["OnAccessSmtpReceipientAddress"];//ok
// Each message and subject is stored in an INI-specific form and decoded by
// DalrotiaIniStringToEmailString. When that returns null, the German template after ?? is used.
// Placeholders such as %COMPUTERNAME% are plain text in this class and are stored without
// substitution.
dto.OnAccessSmtpMailSendOnErrorMsg = data["SENDMSG"]["OnAccessSmtpMailSendOnErrorMsg"].DalrotiaIniStringToEmailString() ?? "Nachricht von Dalrotia Antivirus Pro auf %COMPUTERNAME% an den Administrator:\r\n\r\nDalrotia Antivirus Pro erkannte einen kritischen internen Fehler.\r\nBitte verständigen Sie den Hersteller (mailto:)\r\nund geben Sie dabei die folgenden Informationen an:\r\n\r\n  Datei: %SOURCE%\r\n\r\nDie angegebene Datei sollte - falls möglich - ebenfalls\r\nan den Hersteller zur Überprüfung gesendet werden.\r\n";//ok
dto.OnAccessSmtpMailSendOnErrorSub = data["SENDMSG"]["OnAccessSmtpMailSendOnErrorSub"].DalrotiaIniStringToEmailString() ?? "Dalrotia Antivirus Pro: Kritischer Systemfehler!";//ok
dto.OnAccessSmtpMailSendOnVirusMsg = data["SENDMSG"]["OnAccessSmtpMailSendOnVirusMsg"].DalrotiaIniStringToEmailString() ?? "Nachricht von Dalrotia Antivirus Pro auf %COMPUTERNAME% (%SYSTEM_IP%) an den Administrator:\r\n\r\n******************* W A R N U N G *******************\r\n\r\nDalrotia Antivirus Pro erkannte in der Datei\r\n  %SOURCE%\r\nverdächtigen Code mit der Bezeichnung %VIRUSNAME%!\r\n\r\nBitte beachten Sie auch die Reportdatei!\r\n";//ok
dto.OnAccessSmtpMailSendOnVirusSub = data["SENDMSG"]["OnAccessSmtpMailSendOnVirusSub"].DalrotiaIniStringToEmailString() ?? "Dalrotia Antivirus Pro: Warnung - verdächtige Datei gefunden!";//ok
// The on-demand block follows the on-access one: an enabled flag that defaults to off, an events
// enum, an attach-report flag that defaults to on, a recipient, then message and subject pairs
// with templates.
dto.OnDemandSmtpMailEnabled = Convert.ToBoolean(Convert.ToInt32(data["SENDMSG"]["OnDemandSmtpMailEnabled"] ?? "0"));//ok
dto.OnDemandSmtpMailSendEvents = (DalrotiaDemandSmtpMailSendEventEnum)Enum.Parse(typeof(DalrotiaDemandSmtpMailSendEventEnum), data["SENDMSG"]["OnDemandSmtpMailSendEvents"] ?? "8");//ok
// Attaching the report file defaults to enabled when the key is missing.
dto.OnDemandSmtpMailAttachReportFile = Convert.ToBoolean(Convert.ToInt32(data["SENDMSG"]["OnDemandSmtpMailAttachReportFile"] ?? "1"));//ok
dto.OnDemandSmtpReceipientAddress = data["SENDMSG"]["OnDemandSmtpReceipientAddress"];//ok
dto.OnDemandSmtpMailSendOnErrorMsg = data["SENDMSG"]["OnDemandSmtpMailSendOnErrorMsg"].DalrotiaIniStringToEmailString() ?? "Nachricht von Dalrotia Antivirus Pro auf %COMPUTERNAME% an den Administrator:\r\n\r\n Der Suchlauf wurde mit folgendem Resultat beendet:\r\n\r\n  Start ....................: %START_TIME%\r\n  Ende ....................: %END_TIME%\r\n  Benötigte Zeit ...........: %TIME_TAKEN%\r\n  Durchsuchte Verzeichnisse : %DIRCOUNT%\r\n  Durchsuchte Dateien ......: %FILECOUNT%\r\n  Funde.....................: %MALWARECOUNT%\r\n  Aufgetretene Warnungen ...: %WARNINGCOUNT%\r\n  Reparierte Dateien .......: %REPAIREDCOUNT%\r\n  Umbenannte Dateien .......: %RENAMEDCOUNT%\r\n  Gelöschte Dateien ........: %DELETEDCOUNT%\r\n  Überschriebene Dateien ...: %WIPECOUNT%\r\n  Verschobene Dateien ......: %MOVEDCOUNT%\r\n\r\nWeitere Informationen erhalten Sie in der zugehörigen Reportdatei %LOGFILEPATH%.\r\n";//ok
dto.OnDemandSmtpMailSendOnErrorSub = data["SENDMSG"]["OnDemandSmtpMailSendOnErrorSub"].DalrotiaIniStringToEmailString() ?? "Dalrotia Antivirus Pro: Suchlauf wurde durchgeführt";//ok
dto.OnDemandSmtpMailSendOnVirusMsg = data["SENDMSG"]["OnDemandSmtpMailSendOnVirusMsg"].DalrotiaIniStringToEmailString() ?? "Nachricht von Dalrotia Antivirus Pro auf %COMPUTERNAME% an den Administrator:\r\n\r\n Der Suchlauf wurde mit folgendem Resultat beendet:\r\n\r\n  Start ....................: %START_TIME%\r\n  Ende ....................: %END_TIME%\r\n  Benötigte Zeit ...........: %TIME_TAKEN%\r\n  Durchsuchte Verzeichnisse : %DIRCOUNT%\r\n  Durchsuchte Dateien ......: %FILECOUNT%\r\n  Funde.....................: %MALWARECOUNT%\r\n  Aufgetretene Warnungen ...: %WARNINGCOUNT%\r\n  Reparierte Dateien .......: %REPAIREDCOUNT%\r\n  Umbenannte Dateien .......: %RENAMEDCOUNT%\r\n  Gelöschte Dateien ........: %DELETEDCOUNT%\r\n  Überschriebene Dateien ...: %WIPECOUNT%\r\n  Verschobene Dateien ......: %MOVEDCOUNT%\r\n\r\nWeitere Informationen erhalten Sie in der zugehörigen Reportdatei %LOGFILEPATH%.\r\n";//ok
dto.OnDemandSmtpMailSendOnVirusSub = data["SENDMSG"]["OnDemandSmtpMailSendOnVirusSub"].DalrotiaIniStringToEmailString() ?? "Dalrotia Antivirus Pro: Warnung - verdächtige Datei gefunden.";//ok
// The updater block repeats the on-demand pattern, with three message and subject pairs: no new
// files, new files, failure and product update available.
dto.UpdaterSmtpMailEnabled = Convert.ToBoolean(Convert.ToInt32(data["SENDMSG"]["UpdaterSmtpMailEnabled"] ?? "0"));//ok
// A missing events key falls back to "4", parsed to the enum value 4.
dto.UpdaterSmtpMailSendEvents = (DalrotiaUpdaterSmtpMailSendEventEnum)Enum.Parse(typeof(DalrotiaUpdaterSmtpMailSendEventEnum), data["SENDMSG"]["UpdaterSmtpMailSendEvents"] ?? "4");//ok
dto.UpdaterSmtpMailAttachReportFile = Convert.ToBoolean(Convert.ToInt32(data["SENDMSG"]["UpdaterSmtpMailAttachReportFile"] ?? "1"));//ok
dto.UpdaterSmtpReceipientAddress = data["SENDMSG"]["UpdaterSmtpReceipientAddress"];//ok
dto.UpdaterSmtpMailSendOnNoNewFilesMsg = data["SENDMSG"]["UpdaterSmtpMailSendOnNoNewFilesMsg"].DalrotiaIniStringToEmailString() ?? "Update auf Computer %COMPUTERNAME% (%SYSTEM_IP%) von %UPDATEURL% wurde erfolgreich durchgeführt.\r\nEs sind keine neuen Dateien verfügbar.";//ok
dto.UpdaterSmtpMailSendOnNoNewFilesSub = data["SENDMSG"]["UpdaterSmtpMailSendOnNoNewFilesSub"].DalrotiaIniStringToEmailString() ?? "Dalrotia Antivirus Pro: Information - Update erfolgreich";//ok
dto.UpdaterSmtpMailSendOnNewFilesMsg = data["SENDMSG"]["UpdaterSmtpMailSendOnNewFilesMsg"].DalrotiaIniStringToEmailString() ?? "Update von Dalrotia Antivirus Pro auf Computer %COMPUTERNAME% (%SYSTEM_IP%) erfolgreich durchgeführt.\r\nFolgende Dateien wurden von %UPDATEURL% aktualisiert: \r\n%UPDFILESLIST%";//ok
dto.UpdaterSmtpMailSendOnNewFilesSub = data["SENDMSG"]["UpdaterSmtpMailSendOnNewFilesSub"].DalrotiaIniStringToEmailString() ?? "Dalrotia Antivirus Pro: Information - Update erfolgreich";//ok
dto.UpdaterSmtpMailSendOnFailedMsg = data["SENDMSG"]["UpdaterSmtpMailSendOnFailedMsg"].DalrotiaIniStringToEmailString() ?? "Das Update von %COMPUTERNAME% (%SYSTEM_IP%) von %UPDATEURL% ist fehlgeschlagen.\r\n%UPDATE_ERROR%\r\nEs wurden keine neuen Dateien geladen.";//ok
dto.UpdaterSmtpMailSendOnFailedSub = data["SENDMSG"]["UpdaterSmtpMailSendOnFailedSub"].DalrotiaIniStringToEmailString() ?? "Dalrotia Antivirus Pro: Warnung - Update fehlgeschlagen";//ok
dto.UpdaterSmtpMailSendOnPUAvailableMsg = data["SENDMSG"]["UpdaterSmtpMailSendOnPUAvailableMsg"].DalrotiaIniStringToEmailString() ?? "Update von Dalrotia Antivirus Pro auf Computer %COMPUTERNAME% (%SYSTEM_IP%) erfolgreich durchgeführt.%CRLF%Folgende Dateien wurden von %UPDATEURL% aktualisiert:%CRLF%%UPDFILESLIST%%CRLF%Es sind wichtige neue Programmdateien zum Download verfügbar.%CRLF%Bitte gehen Sie zur Benutzeroberfläche Konfiguration und wählen Sie \"Produktupdate starten\" um diese neuen Dateien herunter zu laden und zu installieren.";//ok
dto.UpdaterSmtpMailSendOnPUAvailableSub = data["SENDMSG"]["UpdaterSmtpMailSendOnPUAvailableSub"].DalrotiaIniStringToEmailString() ?? "Dalrotia Antivirus Pro: Produktupdate verfügbar";//ok


// VDF-Update-Check
dto.MaximumVDFAge = Convert.ToInt32(data["VDFCHECK"]["MaximumVDFAge"] ?? "7");//ok
// The age limit above defaults to 7 and the check message to shown.
dto.ShowVDFCheckMessage = Convert.ToBoolean(Convert.ToInt32(data["VDFCHECK"]["ShowVDFCheckMessage"] ?? "1"));//ok


// Ereignisprotokoll
dto.LimitEventLogDatabase = (LimitEventLogDatabaseDalrotiaEnum)Enum.Parse(typeof(LimitEventLogDatabaseDalrotiaEnum), data["EVENTLOG"]["LimitEventLogDatabase"] ?? "1");//ok
// int.Parse and Convert.ToInt32 behave the same here, because ?? ensures the argument is never
// null. For example, a missing key gives 30.
dto.MaxAgeOfEventLogEntries = int.Parse(data["EVENTLOG"]["MaxAgeOfEventLogEntries"] ?? "30");//ok
dto.MaxCountOfEventLogEntries = int.Parse(data["EVENTLOG"]["MaxCountOfEventLogEntries"] ?? "1000");//ok

// Reports
dto.ReportsMaxAgeOfReports = int.Parse(data["REPORTS"]["ReportsMaxAgeOfReports"] ?? "30");//ok
// The report count defaults to 50 and the age to 30. The limit mode is parsed as an enum with
// default 1.
dto.ReportsMaxCountOfReports = int.Parse(data["REPORTS"]["ReportsMaxCountOfReports"] ?? "50");//ok
dto.ReportsLimitMode = (DalrotiaReportsLimitModeEnum)Enum.Parse(typeof(DalrotiaReportsLimitModeEnum), data["REPORTS"]["ReportsLimitMode"] ?? "1");//ok

//Realtime
dto.ProtectFileAndRegistry = false;
// GUARD and SCANNER both carry a ScanActionMode key. Keys are looked up per section, so the two
// values map to separate DTO fields, ScanActionModeGuard and ScanActionModeScanner.
dto.ScanActionModeGuard = (DalrotiaScanActionModeEnum)Enum.Parse(typeof(DalrotiaScanActionModeEnum), data["GUARD"]["ScanActionMode"] ?? "1");//ok
dto.UseEventlog = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["UseEventlog"] ?? "1"));//ok
// Both GUARD infected actions default to "7", while the SCANNER section further down defaults to
// "3" and "5".
dto.PrimaryActionForInfected = (DalrotiaActionForInfectedEnum)Enum.Parse(typeof(DalrotiaActionForInfectedEnum), data["GUARD"]["PrimaryActionForInfected"] ?? "7");//ok
dto.SecondaryActionForInfected = (DalrotiaActionForInfectedEnum)Enum.Parse(typeof(DalrotiaActionForInfectedEnum), data["GUARD"]["SecondaryActionForInfected"] ?? "7");//ok
// BeforeActionToQuarantine also exists in SCANNER. Here the default is "0"; there it is "1".
dto.BeforeActionToQuarantineGuard = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["BeforeActionToQuarantine"] ?? "0"));//ok


// Warnung
dto.ShowWarningMessages = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["ShowWarningMessages"] ?? "0"));//ok


// Spezielle Scanmodi
dto.Win32HeuristicMode = (DalrotiaWin32HeuristicModeEnum)Enum.Parse(typeof(DalrotiaWin32HeuristicModeEnum), data["GUARD"]["Win32HeuristicMode"] ?? "1");//ok
// The INI key is MacroVirusHeuristic while the DTO field has a Guard suffix. A rename on either
// side must also be made in CreateIniFile to keep the round trip.
dto.MacroVirusHeuristicGuard = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["MacroVirusHeuristic"] ?? "1"));
dto.GuardWin32Heuristic = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["GuardWin32Heuristic"] ?? "1"));//ok
dto.OnAccessBlockAutorun = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnAccessBlockAutorun"] ?? "1"));
dto.OnAccessBlockAutorunNoCDRoms = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnAccessBlockAutorunNoCDRoms"] ?? "1"));//ok
dto.OnAccessEnableCloudGUI = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnAccessEnableCloudGUI"] ?? "1"));//ok
dto.OnProcessDetections = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnProcessDetections"] ?? "1"));//ok
dto.OnRansomwareDetections = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnRansomwareDetections"] ?? "1"));//ok
dto.OnRegistryDetections = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnRegistryDetections"] ?? "1"));//ok
dto.OnSensorDetections = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnSensorDetections"] ?? "1"));//ok
// Collects the values of every GUARD key whose name starts with OnAccessExcludedProcess, such as
// OnAccessExcludedProcess0 and OnAccessExcludedProcess1. The list is empty, not null, when there
// are no such keys.
dto.OnAccessExcludedProcesses = IniDataToStringList(data, "GUARD", "OnAccessExcludedProcess");//ok
// The prefix is just "Path", so any GUARD key that begins with those four letters adds an entry,
// for example Path0 or Path12.
dto.ExcludedPaths = IniDataToStringList(data, "GUARD", "Path");//ok

// Reports
dto.GuardReportLevel = (DalrotiaReportLevelEnum)Enum.Parse(typeof(DalrotiaReportLevelEnum), data["GUARD"]["ReportingLevel"] ?? "1");//ok
// The log size falls back to 0 when missing. Backup defaults to off and writing the config to the
// log defaults to on.
dto.GuardReportMaxSize = Convert.ToInt32(data["GUARD"]["MaximumLogFileSize"] ?? "0");//ok
dto.GuardReportBackupFile = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnAccessBackupLog"] ?? "0"));//ok
dto.GuardReportWriteConfig = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnAccessWriteConfigToLog"] ?? "1"));//ok


// Scan-Eigenschaften
dto.OnAccessScanAllFiles = (DalrotiaOnAccessScanAllFilesEnum)Enum.Parse(typeof(DalrotiaOnAccessScanAllFilesEnum), data["GUARD"]["OnAccessScanAllFiles"] ?? "0");//ok
// The extension list has no ?? default; the helper receives null when the key is absent.
dto.OnAccessExtensionList = DalrotiaOnAccessExtensionListExtensions.FromDalrotiaIniString(data["GUARD"]["OnAccessExtensionList"]);//ok
dto.ArcScan = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["ArcScan"] ?? "0"));//ok
// The archive limits default to 1 for recursion, 10 for file count and 1000 for size.
dto.ArcMaxRecursion = Convert.ToInt32(data["GUARD"]["ArcMaxRecursion"] ?? "1");//ok
dto.ArcMaxFilecount = Convert.ToInt32(data["GUARD"]["ArcMaxFilecount"] ?? "10");//ok
dto.ArcMaxSize = Convert.ToInt32(data["GUARD"]["ArcMaxSize"] ?? "1000");//ok
dto.OnAccessScanNetworkDrives = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnAccessScanNetworkDrives"] ?? "0"));//ok
dto.OnAccessCacheNetworkAccess = Convert.ToBoolean(Convert.ToInt32(data["GUARD"]["OnAccessCacheNetworkAccess"] ?? "1"));//ok


// POP3-Proxy
dto.ScanFlags = data["POP3CONFIG"]["ScanFlags"].DalrotiaIniValueToDalrotiaScanFlags(_logger);//ok
dto.NumberOfDaysToCacheFile = Convert.ToInt32(data["POP3CONFIG"]["NumberOfDaysToCacheFile"] ?? "30");//ok
dto.NumberOfFilesInCache = Convert.ToInt32(data["POP3CONFIG"]["NumberOfFilesInCache"] ?? "2");//ok
// The dialog, action-mode and disinfection enums all default to 1 when their keys are missing.
dto.IsDialog = (DalrotiaIsDialogEnum)Enum.Parse(typeof(DalrotiaIsDialogEnum), data["POP3CONFIG"]["IsDialog"] ?? "1");//ok
dto.Pop3ActionMode = (DalrotiaPop3ActionModeEnum)Enum.Parse(typeof(DalrotiaPop3ActionModeEnum), data["POP3CONFIG"]["ActionMode"] ?? "1");//ok
dto.DesinfFlags = (DalrotiaDesinfFlagsEnum)Enum.Parse(typeof(DalrotiaDesinfFlagsEnum), data["POP3CONFIG"]["DesinfFlags"] ?? "1");//ok
// The two deletion notices are taken as plain values, without the e-mail string decoding used in
// SENDMSG. A missing key gives the German default text.
dto.DelAttMessage = data["POP3CONFIG"]["DelAttMessage"] ?? "Email Schutz erkannte in dieser Anlage einen Virus bzw. ein unerwünschtes Programm. Diese Anlage wurde gelöscht!";
dto.DelMailMessage = data["POP3CONFIG"]["DelMailMessage"] ?? "Email Schutz erkannte in dieser Email einen Virus bzw. ein unerwünschtes Programm. Der Text der Email und alle Anlagen wurden gelöscht!";


// Spezielle Scanmodi
dto.Pop3MacroVirusHeuristic = Convert.ToBoolean(Convert.ToInt32(data["POP3CONFIG"]["MacroVirusHeuristic"] ?? "1"));//ok
// POP3CONFIG uses the short key names MacroVirusHeuristic and Win32Heuristic, which map to the
// Pop3-prefixed DTO fields.
dto.Pop3Win32Heuristic = Convert.ToBoolean(Convert.ToInt32(data["POP3CONFIG"]["Win32Heuristic"] ?? "1"));//ok
dto.Pop3Win32HeuristicMode = (DalrotiaWin32HeuristicModeEnum)Enum.Parse(typeof(DalrotiaWin32HeuristicModeEnum), data["POP3CONFIG"]["Win32HeuristicMode"] ?? "1");//ok


// Reports
dto.Pop3ReportLevel = (DalrotiaReportLevelEnum)Enum.Parse(typeof(DalrotiaReportLevelEnum), data["POP3CONFIG"]["ReportLevel"] ?? "1");//ok
// The report size defaults to 0, backup to off and writing the config to on.
dto.Pop3ReportMaxSize = Convert.ToInt32(data["POP3CONFIG"]["ReportMaxSize"] ?? "0");//ok
dto.Pop3ReportBackupFile = Convert.ToBoolean(Convert.ToInt32(data["POP3CONFIG"]["ReportBackupFile"] ?? "0"));//ok
dto.Pop3ReportWriteConfig = Convert.ToBoolean(Convert.ToInt32(data["POP3CONFIG"]["ReportWriteConfig"] ?? "1"));//ok


// Update-Einstellungen
dto.UseLocalUpdateMirror = Convert.ToBoolean(Convert.ToInt32(data["UPDATE"]["UseLocalUpdateMirror"] ?? "0"));//ok
// The INI key is LocalMirrorAddress while the DTO field is LocalMirroAdress; CreateIniFile uses
// the same pairing.
dto.LocalMirroAdress = data["UPDATE"]["LocalMirrorAddress"];//ok
// The mirror port defaults to 443 and the proxy port further down to 8080. Both go through
// int.Parse, so a value that is not a number aborts the read.
dto.LocalMirrorPort = int.Parse(data["UPDATE"]["LocalMirrorPort"] ?? "443");//ok
dto.UpdateProxyEnabled = (DalrotiaUpdateProxyEnabledEnum)Enum.Parse(typeof(DalrotiaUpdateProxyEnabledEnum), data["UPDATE"]["ProxyEnabled"] ?? "0");//ok
dto.UpdateProxyAddress = data["UPDATE"]["ProxyAddress"];//ok
dto.UpdateProxyPort = int.Parse(data["UPDATE"]["ProxyPort"] ?? "8080");//ok
dto.UpdateProxyLogin = data["UPDATE"]["ProxyLogin"];//ok


// Web-Schutz
dto.Action = (DalrotiaActionEnum)Enum.Parse(typeof(DalrotiaActionEnum), data["WEBGUARD"]["Action"] ?? "0");//ok
// Both web-guard action enums default to 0 when missing.
dto.ActionMode = (DalrotiaActionModeEnum)Enum.Parse(typeof(DalrotiaActionModeEnum), data["WEBGUARD"]["ActionMode"] ?? "0");//ok
dto.WebguardShowProgressBar = Convert.ToBoolean(Convert.ToInt32(data["WEBGUARD"]["ShowProgressBar"] ?? "0"));//ok


//Spezielle Scanmodi
dto.MacroVirusHeuristicWebGuard = Convert.ToBoolean(Convert.ToInt32(data["WEBGUARD"]["MacroVirusHeuristic"] ?? "1"));
// Drive-by detection defaults to off, and the web guard itself to enabled.
dto.WebguardDriveBy = Convert.ToBoolean(Convert.ToInt32(data["WEBGUARD"]["WebguardDriveBy"] ?? "0"));//ok
dto.WebguardEnabled = Convert.ToBoolean(Convert.ToInt32(data["WEBGUARD"]["WebguardEnabled"] ?? "1"));//ok


// Reports
dto.WebguardReportLevel = (DalrotiaReportLevelEnum)Enum.Parse(typeof(DalrotiaReportLevelEnum), data["WEBGUARD"]["ReportLevel"] ?? "1");//ok
// The web-guard report size defaults to 0 and writing the config to on.
dto.WebguardReportMaxSize = Convert.ToInt32(data["WEBGUARD"]["ReportMaxSize"] ?? "0");//ok
dto.WebguardReportWriteConfig = Convert.ToBoolean(Convert.ToInt32(data["WEBGUARD"]["ReportWriteConfig"] ?? "1"));//ok


// Exclude - Web-Schutz
dto.ExclDiffListMime = data["WEBGUARD"]["ExclDiffListMime"].DalrotiaIniStringToExclDiffListMimeList();//ok
// URL and user exclusions use the same numbered-key scheme as the GUARD lists, collected by prefix
// match within WEBGUARD.
dto.ExclListUrl = IniDataToStringList(data, "WEBGUARD", "ExclListUrl");//ok
dto.ExclListUser = IniDataToStringList(data, "WEBGUARD", "ExclListUser");//ok


// Erweiterter Block für Web-Schutz
dto.BlockWebCatList = data["WEBGUARD"]["BlockWebCatList"].AvriaIniStringToBlockWebCatList();//ok
// This key is read from section "WEBGUARD", like the neighbouring lines.
dto.BlockWebCategorizer = Convert.ToBoolean(Convert.ToInt32(data["WEBGUARD"]["BlockWebCategorizer"] ?? "1"));//ok
// Blacklist entries are collected from every WEBGUARD key beginning with BlockBlackList.
dto.BlockBlackList = IniDataToStringList(data, "WEBGUARD", "BlockBlackList");//ok


// Spezielle Scanmodi
dto.WebguardMacroVirusHeuristic = Convert.ToBoolean(Convert.ToInt32(data["WEBGUARD"]["MacroVirusHeuristic"] ?? "1"));//ok
// The web-guard heuristic flags default to on, and the mode to the enum value 1.
dto.WebguardWin32Heuristic = Convert.ToBoolean(Convert.ToInt32(data["WEBGUARD"]["Win32Heuristic"] ?? "1"));//ok
dto.WebguardWin32HeuristicMode = (DalrotiaWin32HeuristicModeEnum)Enum.Parse(typeof(DalrotiaWin32HeuristicModeEnum), data["WEBGUARD"]["Win32HeuristicMode"] ?? "1");//ok


//Scan
dto.MasterBootSectors = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["MasterBootSectors"] ?? "0"));//ok
// Here the quarantine default is "1", unlike the "0" used for the same key name in GUARD.
dto.BeforeActionToQuarantineScanner = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["BeforeActionToQuarantine"] ?? "1"));//ok
dto.BootsektorStart = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["BootsektorStart"] ?? "0"));//ok

dto.ScanActionModeScanner = (DalrotiaScanActionModeEnum)Enum.Parse(typeof(DalrotiaScanActionModeEnum), data["SCANNER"]["ScanActionMode"] ?? "1");//ok
// A missing ScanAllFiles key falls back to "2", parsed to the enum value 2.
dto.ScanAllFiles = (DalrotiaScanAllFilesEnum)Enum.Parse(typeof(DalrotiaScanAllFilesEnum), data["SCANNER"]["ScanAllFiles"] ?? "2");//ok
// In SCANNER the INI keys are spelled APCEnabled and APCAskForUploadEnabled, while the DTO fields
// use Apc.
dto.ApcEnabled = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["APCEnabled"] ?? "1"));//ok
dto.ApcAskForUploadEnabled = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["APCAskForUploadEnabled"] ?? "0"));//ok


// reports
dto.ScannerScanReportLevel = (DalrotiaReportLevelEnum)Enum.Parse(typeof(DalrotiaReportLevelEnum), data["SCANNER"]["ScanReportLevel"] ?? "1");//ok


//Scan-Eigenschaften
dto.ScannerScanDiffExtension = DalrotiaOnAccessExtensionListExtensions.FromDalrotiaIniString(data["SCANNER"]["ScanDiffExtension"]);//ok
// Skipping offline files defaults to on, and skipping reparse points to off.
dto.ScanSkipOfflineFiles = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["ScanSkipOfflineFiles"] ?? "1"));//ok
dto.UsePerformanceScan = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["UsePerformanceScan"] ?? "0"));//ok
dto.ScanSkipReparsePoint = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["ScanSkipReparsePoint"] ?? "0"));//ok
dto.ScanRootkits = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["ScanRootkits"] ?? "0"));//ok
// The registry scan defaults to on, and the rootkit scan above to off.
dto.ScanRegistry = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["ScanRegistry"] ?? "1"));//ok
dto.NoNetDrv = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["NoNetDrv"] ?? "0"));//ok
dto.UserAccountScanAllowed = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["UserAccountScanAllowed"] ?? "0"));//ok
dto.StopAllowed = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["StopAllowed"] ?? "1"));//ok
// The priority is parsed as an enum with default 1.
dto.ScanPriority = (DalrotiaScanPriorityEnum)Enum.Parse(typeof(DalrotiaScanPriorityEnum), data["SCANNER"]["ScanPriority"] ?? "1");//ok


//Spezielle Scanmodi
dto.ScannerMacroVirusHeuristic = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["ScanHeuristicMacroEnabled"] ?? "1"));//ok
// SCANNER names its heuristic keys differently: ScanHeuristicMacroEnabled and
// ScanHeuristicFileEnabled map to ScannerMacroVirusHeuristic and ScannerWin32Heuristic.
dto.ScannerWin32Heuristic = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["ScanHeuristicFileEnabled"] ?? "1"));//ok
// The heuristic mode goes through a helper instead of Enum.Parse, and has no ?? default.
dto.ScannerWin32HeuristicMode = DalrotiaScannerWin32HeuristicModeExtensions.FromDalrotiaIniString(data["SCANNER"]["ScanHeuristicFile"]);//ok


//Archive
dto.ScanArchiveScan = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["ScanArchiveScan"] ?? "1"));//ok
// The archive scan and smart extensions default to on, as does cutting the recursion depth.
dto.ScanArchivSmartExtensions = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["ScanArchivSmartExtensions"] ?? "1"));//ok
dto.ScanArchiveCutRecursionDepth = Convert.ToBoolean(Convert.ToInt32(data["SCANNER"]["ScanArchiveCutRecursionDepth"] ?? "1"));//ok
dto.ScanArchiveRecursionDepth = Convert.ToInt32(data["WEBGUARD"]["ScanArchiveRecursionDepth"] ?? "20");//ok
dto.ScanArchiveExclude = DalrotiaScanArchiveExcludeExtensions.FromDalrotiaIniString(data["SCANNER"]["ScanArchiveRecursionDepth"]);//ok


// Primäraktion bei Funden
dto.ScannerPrimaryActionForInfected = (DalrotiaActionForInfectedEnum)Enum.Parse(typeof(DalrotiaActionForInfectedEnum), data["SCANNER"]["PrimaryActionForInfected"] ?? "3");
// The scanner's infected actions default to 3 and 5, unlike the 7 used in GUARD.
dto.ScannerSecondaryActionForInfected = (DalrotiaActionForInfectedEnum)Enum.Parse(typeof(DalrotiaActionForInfectedEnum), data["SCANNER"]["SecondaryActionForInfected"] ?? "5");
// WMI
dto.WmiReadAccessEnabled = Convert.ToBoolean(Convert.ToInt32(data["WMI"]["ReadAccessEnabled"] ?? "0"));
// The WMI access flags default to off when their keys are missing.
dto.WmiWriteAccessEnabled = Convert.ToBoolean(Convert.ToInt32(data["WMI"]["WriteAccessEnabled"] ?? "0"));


//DevProt
dto.FilteringEnabled = Convert.ToBoolean(Convert.ToInt32(data["DEVPROT"]["FilteringEnabled"] ?? "1"));


//Firewall
var firewallSettings = data["MANAGEDFIREWALL"]["FirewallConfiguration"].DalrotiaIniStringToDalrotiaFirewallSettings(_logger);
// The firewall string is parsed into a settings object, with the logger, and dto is passed to
// FillDalrotiaConfigurationDto. This step runs after every other section has been mapped.
firewallSettings.FillDalrotiaConfigurationDto(dto);



// Returns the same instance that was filled, which is oldConfiguration when one was supplied.
return dto;
}


/// <summary>
/// Builds a new IniData that holds only what this method writes. Each value is turned back into the
/// text form that IniDataToConfiguration reads: enums become their numeric value, so a member with
/// value 7 becomes "7", and flags become "1" or "0". Numbers are written with ToString, and plain
/// string fields are assigned unchanged.
/// </summary>
IniData CreateIniFile(AssetManagementDalrotiaConfigurationDTO configuration)
{
var data = new IniData();

// Dalrotia Anti-Malawre Core
data["COMMON"]["ProtectProcesses"] = ((int)configuration.ProtectProcesses).ToString();
// ProcessProtectionEx_GUI has no DTO field of its own. It is derived here, "1" only for
// OWN_PROCESSES_API and "0" for any other ProtectProcesses value, and the read side does not look
// at it.
data["COMMON"]["ProcessProtectionEx_GUI"] = configuration.ProtectProcesses == DalrotiaProtectProcessesEnum.OWN_PROCESSES_API
? "1"
: "0";
// Fixed at "0", in line with the read side, which sets ProtectFileAndRegistry to false whatever
// the file holds.
data["COMMON"]["ProtectFileAndRegistry"] = "0";
data["COMMON"]["UseSystemTempPath"] = configuration.UseSystemTempPath ? "1" : "0";
data["COMMON"]["TempDirectory"] = configuration.TempDirectory;
data["COMMON"]["PrefixDiff"] = configuration.PrefixDiff.ToDalrotiaIniConfigurationString();
// Written through ToDalrotiaIniHexValue, the counterpart of GetPasswordEnumFromHexString on the
// read side.
data["COMMON"]["SecurityExtension"] = configuration.SecurityExtension.ToDalrotiaIniHexValue();
data["COMMON"]["ModifiedFilesProtection"] = configuration.ModifiedFilesProtection ? "1" : "0";
data["COMMON"]["ModifiedFilesProtectionWarning"] = configuration.ModifiedFilesProtectionWarning ? "1" : "0";
// The enum is cast to int before ToString so that the numeric form is written, not the member
// name.
data["COMMON"]["AcousticWarningMode"] = ((int)configuration.AcousticWarningMode).ToString();


// VDF-Update-Check
data["VDFCHECK"]["MaximumVDFAge"] = configuration.MaximumVDFAge.ToString();
// The VDF age is written as a plain integer, for example 7 becomes "7".
data["VDFCHECK"]["ShowVDFCheckMessage"] = configuration.ShowVDFCheckMessage ? "1" : "0";


// Ereignisprotokoll
data["EVENTLOG"]["LimitEventLogDatabase"] = ((int)configuration.LimitEventLogDatabase).ToString();
// The event-log limits are written as integers that int.Parse reads back on load.
data["EVENTLOG"]["MaxAgeOfEventLogEntries"] = configuration.MaxAgeOfEventLogEntries.ToString();
data["EVENTLOG"]["MaxCountOfEventLogEntries"] = configuration.MaxCountOfEventLogEntries.ToString();


// Reports
data["REPORTS"]["ReportsMaxAgeOfReports"] = configuration.ReportsMaxAgeOfReports.ToString();
data["REPORTS"]["ReportsMaxCountOfReports"] = configuration.ReportsMaxCountOfReports.ToString();
// The limit mode is written as its numeric enum value.
data["REPORTS"]["ReportsLimitMode"] = ((int)configuration.ReportsLimitMode).ToString();


// E-Mail
data["SENDMSG"]["SmtpHostName"] = configuration.SmtpHostName;
// A port of 25 is written as "25", which Convert.ToInt32 reads back unchanged.
data["SENDMSG"]["SmtpHostNamePort"] = configuration.SmtpHostNamePort.ToString();
data["SENDMSG"]["SmtpSenderAddress"] = configuration.SmtpSenderAddress;
data["SENDMSG"]["SmtpUseAuthentication"] = configuration.SmtpUseAuthentication ? "1" : "0";
data["SENDMSG"]["SmtpUserLogin"] = configuration.SmtpUserLogin;
data["SENDMSG"]["OnAccessSmtpMailEnabled"] = configuration.OnAccessSmtpMailEnabled ? "1" : "0";
data["SENDMSG"]["OnAccessSmtpMailSendEvents"] = ((int)configuration.OnAccessSmtpMailSendEvents).ToString();
data["SENDMSG"]["OnAccessSmtpReceipientAddress"] = configuration.OnAccessSmtpReceipientAddress;
// Message and subject texts are encoded with EmailStringToDalrotiaIniString, the counterpart of
// the decoding used when reading.
data["SENDMSG"]["OnAccessSmtpMailSendOnErrorMsg"] = configuration.OnAccessSmtpMailSendOnErrorMsg.EmailStringToDalrotiaIniString();
data["SENDMSG"]["OnAccessSmtpMailSendOnErrorSub"] = configuration.OnAccessSmtpMailSendOnErrorSub.EmailStringToDalrotiaIniString();
data["SENDMSG"]["OnAccessSmtpMailSendOnVirusMsg"] = configuration.OnAccessSmtpMailSendOnVirusMsg.EmailStringToDalrotiaIniString();
data["SENDMSG"]["OnAccessSmtpMailSendOnVirusSub"] = configuration.OnAccessSmtpMailSendOnVirusSub.EmailStringToDalrotiaIniString();
data["SENDMSG"]["OnDemandSmtpMailEnabled"] = configuration.OnDemandSmtpMailEnabled ? "1" : "0";
// The events enum is written as its number, so a value of 8 becomes "8".
data["SENDMSG"]["OnDemandSmtpMailSendEvents"] = ((int)configuration.OnDemandSmtpMailSendEvents).ToString();
data["SENDMSG"]["OnDemandSmtpMailAttachReportFile"] = configuration.OnDemandSmtpMailAttachReportFile ? "1" : "0";
data["SENDMSG"]["OnDemandSmtpReceipientAddress"] = configuration.OnDemandSmtpReceipientAddress;
data["SENDMSG"]["OnDemandSmtpMailSendOnErrorMsg"] = configuration.OnDemandSmtpMailSendOnErrorMsg.EmailStringToDalrotiaIniString();
data["SENDMSG"]["OnDemandSmtpMailSendOnErrorSub"] = configuration.OnDemandSmtpMailSendOnErrorSub.EmailStringToDalrotiaIniString();
data["SENDMSG"]["OnDemandSmtpMailSendOnVirusMsg"] = configuration.OnDemandSmtpMailSendOnVirusMsg.EmailStringToDalrotiaIniString();
data["SENDMSG"]["OnDemandSmtpMailSendOnVirusSub"] = configuration.OnDemandSmtpMailSendOnVirusSub.EmailStringToDalrotiaIniString();
data["SENDMSG"]["UpdaterSmtpMailEnabled"] = configuration.UpdaterSmtpMailEnabled ? "1" : "0";
data["SENDMSG"]["UpdaterSmtpMailSendEvents"] = ((int)configuration.UpdaterSmtpMailSendEvents).ToString();
data["SENDMSG"]["UpdaterSmtpMailAttachReportFile"] = configuration.UpdaterSmtpMailAttachReportFile ? "1" : "0";
data["SENDMSG"]["UpdaterSmtpReceipientAddress"] = configuration.UpdaterSmtpReceipientAddress;
data["SENDMSG"]["UpdaterSmtpMailSendOnNoNewFilesMsg"] = configuration.UpdaterSmtpMailSendOnNoNewFilesMsg.EmailStringToDalrotiaIniString();
data["SENDMSG"]["UpdaterSmtpMailSendOnNoNewFilesSub"] = configuration.UpdaterSmtpMailSendOnNoNewFilesSub.EmailStringToDalrotiaIniString();
data["SENDMSG"]["UpdaterSmtpMailSendOnNewFilesMsg"] = configuration.UpdaterSmtpMailSendOnNewFilesMsg.EmailStringToDalrotiaIniString();
data["SENDMSG"]["UpdaterSmtpMailSendOnNewFilesSub"] = configuration.UpdaterSmtpMailSendOnNewFilesSub.EmailStringToDalrotiaIniString();
data["SENDMSG"]["UpdaterSmtpMailSendOnFailedMsg"] = configuration.UpdaterSmtpMailSendOnFailedMsg.EmailStringToDalrotiaIniString();
data["SENDMSG"]["UpdaterSmtpMailSendOnFailedSub"] = configuration.UpdaterSmtpMailSendOnFailedSub.EmailStringToDalrotiaIniString();
data["SENDMSG"]["UpdaterSmtpMailSendOnPUAvailableMsg"] = configuration.UpdaterSmtpMailSendOnPUAvailableMsg.EmailStringToDalrotiaIniString();
data["SENDMSG"]["UpdaterSmtpMailSendOnPUAvailableSub"] = configuration.UpdaterSmtpMailSendOnPUAvailableSub.EmailStringToDalrotiaIniString();


// Realtime
data["GUARD"]["ScanActionMode"] = ((int)configuration.ScanActionModeGuard).ToString();
// Keys only have to match by name within their section, so the order of these writes does not need
// to follow the read method.
data["GUARD"]["UseEventlog"] = configuration.UseEventlog ? "1" : "0";
data["GUARD"]["PrimaryActionForInfected"] = ((int)configuration.PrimaryActionForInfected).ToString();
data["GUARD"]["SecondaryActionForInfected"] = ((int)configuration.SecondaryActionForInfected).ToString();
// This GUARD quarantine flag and the SCANNER one share the key name but come from separate DTO
// fields.
data["GUARD"]["BeforeActionToQuarantine"] = configuration.BeforeActionToQuarantineGuard ? "1" : "0";


// Warnung
data["GUARD"]["ShowWarningMessages"] = configuration.ShowWarningMessages ? "1" : "0";


// Spezielle Scanmodi
data["GUARD"]["Win32HeuristicMode"] = ((int)configuration.Win32HeuristicMode).ToString();
// MacroVirusHeuristicGuard is written under the short key MacroVirusHeuristic, which is what the
// read side expects.
data["GUARD"]["MacroVirusHeuristic"] = configuration.MacroVirusHeuristicGuard ? "1" : "0";
data["GUARD"]["GuardWin32Heuristic"] = configuration.GuardWin32Heuristic ? "1" : "0";
data["GUARD"]["OnAccessBlockAutorun"] = configuration.OnAccessBlockAutorun ? "1" : "0";
data["GUARD"]["OnAccessBlockAutorunNoCDRoms"] = configuration.OnAccessBlockAutorunNoCDRoms ? "1" : "0";
data["GUARD"]["OnAccessEnableCloudGUI"] = configuration.OnAccessEnableCloudGUI ? "1" : "0";
data["GUARD"]["OnProcessDetections"] = configuration.OnProcessDetections ? "1" : "0";
data["GUARD"]["OnRansomwareDetections"] = configuration.OnRansomwareDetections ? "1" : "0";
data["GUARD"]["OnRegistryDetections"] = configuration.OnRegistryDetections ? "1" : "0";
data["GUARD"]["OnSensorDetections"] = configuration.OnSensorDetections ? "1" : "0";
// Blank entries are dropped and duplicates removed before writing, so ["a.exe", "", "a.exe",
// "b.exe"] becomes OnAccessExcludedProcess0=a.exe and OnAccessExcludedProcess1=b.exe. When the DTO
// list is null, the ?. chain passes null on and StringListToIni writes nothing.
StringListToIni(data, "GUARD", "OnAccessExcludedProcess", configuration.OnAccessExcludedProcesses?.Where(x => !string.IsNullOrWhiteSpace(x))?.Distinct());
// Excluded paths get the same filtering and de-duplication, written as Path0, Path1 and so on.
StringListToIni(data, "GUARD", "Path", configuration.ExcludedPaths?.Where(x => !string.IsNullOrWhiteSpace(x))?.Distinct());


// Report
data["GUARD"]["ReportingLevel"] = ((int)configuration.GuardReportLevel).ToString();
// The report fields use the INI names ReportingLevel, MaximumLogFileSize, OnAccessBackupLog and
// OnAccessWriteConfigToLog, matching the read side.
data["GUARD"]["MaximumLogFileSize"] = configuration.GuardReportMaxSize.ToString();
data["GUARD"]["OnAccessBackupLog"] = configuration.GuardReportBackupFile ? "1" : "0";
data["GUARD"]["OnAccessWriteConfigToLog"] = configuration.GuardReportWriteConfig ? "1" : "0";

// Scan-Eigenschaften
data["GUARD"]["OnAccessScanAllFiles"] = ((int)configuration.OnAccessScanAllFiles).ToString();
// Converted with ToDalrotiaIniString, the counterpart of FromDalrotiaIniString used on load.
data["GUARD"]["OnAccessExtensionList"] = configuration.OnAccessExtensionList.ToDalrotiaIniString();
data["GUARD"]["ArcScan"] = configuration.ArcScan ? "1" : "0";
data["GUARD"]["ArcMaxRecursion"] = configuration.ArcMaxRecursion.ToString();
data["GUARD"]["ArcMaxFilecount"] = configuration.ArcMaxFilecount.ToString();
data["GUARD"]["ArcMaxSize"] = configuration.ArcMaxSize.ToString();
data["GUARD"]["OnAccessScanNetworkDrives"] = configuration.OnAccessScanNetworkDrives ? "1" : "0";
data["GUARD"]["OnAccessCacheNetworkAccess"] = configuration.OnAccessCacheNetworkAccess ? "1" : "0";


// POP3-Proxy
data["POP3CONFIG"]["ScanFlags"] = configuration.ScanFlags.DalrotiaScanFlagsToDalrotiaIniValue(_logger).ToString();
data["POP3CONFIG"]["NumberOfDaysToCacheFile"] = configuration.NumberOfDaysToCacheFile.ToString();
data["POP3CONFIG"]["NumberOfFilesInCache"] = configuration.NumberOfFilesInCache.ToString();
data["POP3CONFIG"]["IsDialog"] = ((int)configuration.IsDialog).ToString();
data["POP3CONFIG"]["ActionMode"] = ((int)configuration.Pop3ActionMode).ToString();
data["POP3CONFIG"]["DesinfFlags"] = ((int)configuration.DesinfFlags).ToString();
// The deletion notices are written as plain values, mirroring the read side, which does not decode
// them.
data["POP3CONFIG"]["DelAttMessage"] = configuration.DelAttMessage;
data["POP3CONFIG"]["DelMailMessage"] = configuration.DelMailMessage;


// Spezielle Scanmodi
data["POP3CONFIG"]["MacroVirusHeuristic"] = configuration.Pop3MacroVirusHeuristic ? "1" : "0";
data["POP3CONFIG"]["Win32Heuristic"] = configuration.Pop3Win32Heuristic ? "1" : "0";
// The POP3 heuristic mode is written as its numeric enum value.
data["POP3CONFIG"]["Win32HeuristicMode"] = ((int)configuration.Pop3Win32HeuristicMode).ToString();


// Reports
data["POP3CONFIG"]["ReportLevel"] = ((int)configuration.Pop3ReportLevel).ToString();
data["POP3CONFIG"]["ReportMaxSize"] = configuration.Pop3ReportMaxSize.ToString();
data["POP3CONFIG"]["ReportBackupFile"] = configuration.Pop3ReportBackupFile ? "1" : "0";
data["POP3CONFIG"]["ReportWriteConfig"] = configuration.Pop3ReportWriteConfig ? "1" : "0";


// Update-Einstellungen
data["UPDATE"]["UseLocalUpdateMirror"] = configuration.UseLocalUpdateMirror ? "1" : "0";
// LocalMirroAdress is written under the key LocalMirrorAddress.
data["UPDATE"]["LocalMirrorAddress"] = configuration.LocalMirroAdress;
data["UPDATE"]["LocalMirrorPort"] = configuration.LocalMirrorPort.ToString();
// The proxy enabled state is an enum written as its number, not a "1"/"0" flag.
data["UPDATE"]["ProxyEnabled"] = ((int)configuration.UpdateProxyEnabled).ToString();
data["UPDATE"]["ProxyAddress"] = configuration.UpdateProxyAddress;
data["UPDATE"]["ProxyPort"] = configuration.UpdateProxyPort.ToString();
data["UPDATE"]["ProxyLogin"] = configuration.UpdateProxyLogin;


// Web-Schutz
data["WEBGUARD"]["Action"] = ((int)configuration.Action).ToString();
// ActionMode in WEBGUARD comes from the DTO field ActionMode, while POP3CONFIG's ActionMode comes
// from Pop3ActionMode.
data["WEBGUARD"]["ActionMode"] = ((int)configuration.ActionMode).ToString();
data["WEBGUARD"]["ShowProgressBar"] = configuration.WebguardShowProgressBar ? "1" : "0";


// Spezielle Scanmodi
data["WEBGUARD"]["MacroVirusHeuristic"] = configuration.MacroVirusHeuristicWebGuard ? "1" : "0";
data["WEBGUARD"]["WebguardDriveBy"] = configuration.WebguardDriveBy ? "1" : "0";
data["WEBGUARD"]["WebguardEnabled"] = configuration.WebguardEnabled ? "1" : "0";


// Reports
data["WEBGUARD"]["ReportLevel"] = ((int)configuration.WebguardReportLevel).ToString();
data["WEBGUARD"]["ReportMaxSize"] = configuration.WebguardReportMaxSize.ToString();
data["WEBGUARD"]["ReportWriteConfig"] = configuration.WebguardReportWriteConfig ? "1" : "0";


// Exclude - Web-Schutz
data["WEBGUARD"]["ExclDiffListMime"] = configuration.ExclDiffListMime.ExclDiffListMimeListToDalrotiaIniString();
// These lists are not passed through Distinct, so a repeated URL is written under two numbered
// keys. StringListToIni still drops blank entries.
StringListToIni(data, "WEBGUARD", "ExclListUrl", configuration.ExclListUrl);
StringListToIni(data, "WEBGUARD", "ExclListUser", configuration.ExclListUser);


// Erweiterter Block für Web-Schutz
data["WEBGUARD"]["BlockWebCatList"] = configuration.BlockWebCatList.BlockWebCatListToAvriaIniString();
data["WEBGUARD"]["BlockWebCategorizer"] = configuration.BlockWebCategorizer ? "1" : "0";
// Blacklist entries are numbered BlockBlackList0, BlockBlackList1 and so on.
StringListToIni(data, "WEBGUARD", "BlockBlackList", configuration.BlockBlackList);


// Spezielle Scanmodi
data["WEBGUARD"]["MacroVirusHeuristic"] = configuration.WebguardMacroVirusHeuristic ? "1" : "0";
data["WEBGUARD"]["Win32Heuristic"] = configuration.WebguardWin32Heuristic ? "1" : "0";
data["WEBGUARD"]["Win32HeuristicMode"] = ((int)configuration.WebguardWin32HeuristicMode).ToString();



// Scan
data["SCANNER"]["MasterBootSectors"] = configuration.MasterBootSectors ? "1" : "0";
data["SCANNER"]["BeforeActionToQuarantine"] = configuration.BeforeActionToQuarantineScanner ? "1" : "0";
data["SCANNER"]["BootsektorStart"] = configuration.BootsektorStart ? "1" : "0";
data["SCANNER"]["ScanActionMode"] = ((int)configuration.ScanActionModeScanner).ToString();

// The scan-all-files mode is written as its numeric enum value.
data["SCANNER"]["ScanAllFiles"] = ((int)configuration.ScanAllFiles).ToString();
// The DTO Apc fields are written under the upper-case APC key names used on load.
data["SCANNER"]["APCEnabled"] = configuration.ApcEnabled ? "1" : "0";
data["SCANNER"]["APCAskForUploadEnabled"] = configuration.ApcAskForUploadEnabled ? "1" : "0";


// Reports
data["SCANNER"]["ScanReportLevel"] = ((int)configuration.ScannerScanReportLevel).ToString();


// Scan-Eigenschaften
data["SCANNER"]["ScanDiffExtension"] = configuration.ScannerScanDiffExtension.ToDalrotiaIniString();
data["SCANNER"]["ScanSkipOfflineFiles"] = configuration.ScanSkipOfflineFiles ? "1" : "0";
data["SCANNER"]["UsePerformanceScan"] = configuration.UsePerformanceScan ? "1" : "0";
data["SCANNER"]["ScanSkipReparsePoint"] = configuration.ScanSkipReparsePoint ? "1" : "0";
data["SCANNER"]["ScanRootkits"] = configuration.ScanRootkits ? "1" : "0";
data["SCANNER"]["ScanRegistry"] = configuration.ScanRegistry ? "1" : "0";
data["SCANNER"]["NoNetDrv"] = configuration.NoNetDrv ? "1" : "0";
data["SCANNER"]["UserAccountScanAllowed"] = configuration.UserAccountScanAllowed ? "1" : "0";
data["SCANNER"]["StopAllowed"] = configuration.StopAllowed ? "1" : "0";
data["SCANNER"]["ScanPriority"] = ((int)configuration.ScanPriority).ToString();


// Spezielle Scanmodi
data["SCANNER"]["ScanHeuristicMacroEnabled"] = configuration.ScannerMacroVirusHeuristic ? "1" : "0";
data["SCANNER"]["ScanHeuristicFileEnabled"] = configuration.ScannerWin32Heuristic ? "1" : "0";
// The scanner heuristic mode uses its own string conversion instead of the numeric enum form.
data["SCANNER"]["ScanHeuristicFile"] = configuration.ScannerWin32HeuristicMode.ToDalrotiaIniString();


// Archive
data["SCANNER"]["ScanArchiveScan"] = configuration.ScanArchiveScan ? "1" : "0";
data["SCANNER"]["ScanArchivSmartExtensions"] = configuration.ScanArchivSmartExtensions ? "1" : "0";
data["SCANNER"]["ScanArchiveCutRecursionDepth"] = configuration.ScanArchiveCutRecursionDepth ? "1" : "0";
data["WEBGUARD"]["ScanArchiveRecursionDepth"] = configuration.ScanArchiveRecursionDepth.ToString();
data["SCANNER"]["ScanArchiveRecursionDepth"] = configuration.ScanArchiveExclude.ToAvriaIniString();


// Primäraktion bei Funden
data["SCANNER"]["PrimaryActionForInfected"] = ((int)configuration.ScannerPrimaryActionForInfected).ToString();
// The scanner's infected actions are written as numbers, just as the GUARD ones are.
data["SCANNER"]["SecondaryActionForInfected"] = ((int)configuration.ScannerSecondaryActionForInfected).ToString();


// WMI
data["WMI"]["ReadAccessEnabled"] = "1";
data["WMI"]["WriteAccessEnabled"] = "1";


//DevProt
data["DEVPROT"]["FilteringEnabled"] = configuration.FilteringEnabled ? "1" : "0";


// Firewall
data["MANAGEDFIREWALL"]["FirewallConfiguration"] = new DalrotiaFirewallSettings(configuration).DalrotiaFirewallSettingsToDalrotiaIniString();


// Only the in-memory structure is built here; SaveConfiguration writes it to disk.
return data;
}
/// <summary>
/// Returns, in the order the section enumerates them, the values of all keys in section whose name
/// starts with startsWithKey. The numeric suffixes are not used for ordering. The result is never
/// null: an absent section and a section without a matching key both give an empty list.
/// </summary>
private List<string> IniDataToStringList(IniData data, string section, string startsWithKey)
{
var result = new List<string>();
// StartsWith without a comparison argument is case-sensitive, so a key named "path0" does not
// match the prefix "Path".
var firewallRules = data[section]?.Where(x => x.KeyName.StartsWith(startsWithKey))?.ToList();

if (firewallRules == null || firewallRules.Count == 0)
{
return result;
}

foreach (var keyData in firewallRules)
{
// Only the values are kept; the key names, including their numbers, are discarded.
result.Add(keyData.Value);
}

return result;
}

/// <summary>
/// Writes list as numbered keys key0, key1 and so on in section, after removing null, empty and
/// whitespace-only entries. For the key "ExclListUrl", the list ["x", " ", "y"] gives
/// ExclListUrl0=x and ExclListUrl1=y. A null or all-blank list writes no key at all, and that reads
/// back as an empty list.
/// </summary>
private void StringListToIni(IniData data, string section, string key, IEnumerable<string> list)
{
// A null list is allowed here, because callers pass DTO lists through ?. without checking them.
if (list == null)
{
return;
}

// Filtering before numbering keeps the suffixes contiguous from 0, with no gap left where a blank
// entry was.
var realList = list.Where(x => !string.IsNullOrWhiteSpace(x)).ToList();

if (realList.Count == 0)
{
return;
}

// The indices come from the filtered list, so for n kept entries the keys run from key0 to
// key(n-1).
for (var i = 0; i < realList.Count; i++)
{
var rule = realList[i];
data[section][$"{key}{i}"] = rule;
}
}
}
}
