/*
 * Collects antivirus inventory for a Windows machine over WMI, using a ManagementScopeHelper that
 * supplies scopes, credentials and the target IP. FullAntivirusInventory runs three stages in
 * order, checking the cancellation token between them. First come device statistics from the
 * product's own WMI namespace (GetDalrotiaDeviceInformation), then its configuration
 * (ConvertDalrotiaIniToDto), then the antivirus products registered with the Security Center
 * (GetInstalledAntivirusProducts). Device statistics come from several WMI classes merged into one
 * DTO, and Scanner and Updater rows are reduced to the newest run. The Security Center namespace
 * is chosen by the OS major version, and most failures come back as Result errors with localized
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Interfaces.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.DataObjects.Entities.Inventory;
using DocuBoard.Inventory.Common.Antivirus;
using DocuBoard.Inventory.Common.Dalrotia.Export;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Implementation.Software;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Common.Dalrotia;

/// <summary>
/// Holds only a logger and a localization service; every WMI scope comes from the helper passed to
/// each call, so one instance can serve calls against different machines.
/// </summary>
public class DalrotiaDeviceInformationHelper
{

    /// <summary>
    /// Records WMI failures that are logged and then skipped, or logged and turned into error
    /// results, and is passed on to the helpers this class creates.
    /// </summary>
    private readonly IInventoryLogger _inventoryLogger;
    /// <summary>
    /// Builds every user-facing error message from a numeric key plus German text, and is handed to
    /// the configuration updater and the per-product helper.
    /// </summary>
    private readonly IBradefenLocalization _bradefenLocalization;


    /// <summary>
    /// Both dependencies are stored as given. The logger also goes to LicenseKeyHelper, and both go
    /// to DalrotiaConfigrationUpdater and AntiVirDeviceInformationHelper.
    /// </summary>
    public DalrotiaDeviceInformationHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization)
    {
        _inventoryLogger = inventoryLogger;
        _bradefenLocalization = bradefenLocalization;
    }

    
    #region Inventarisierung

    /// <summary>
    /// Namespace holding Win32_OperatingSystem, read only to decide which Security Center namespace
    /// to query.
    /// </summary>
    private const string Cimv2 = "CIMV2";
    /// <summary>
    /// Namespace of the product's own classes (Product_Info, Guard, MailGuard, WebGuard, Scanner,
    /// Updater, License_Info); it equals the default value of GetDalrotiaDeviceInformation's
    /// namespace parameter.
    /// </summary>
    private const string DalrotiaNamespace = @"CIMV2\Applications\Dalrotia_AntiVir";
    /// <summary>
    /// Security Center namespace queried when the OS major version is 6 or higher.
    /// </summary>
    private const string SecurityCenter = @"SecurityCenter2";
    /// <summary>
    /// Security Center namespace queried for OS major versions below 6, whose AntiVirusProduct rows
    /// carry boolean flags instead of a productState number.
    /// </summary>
    private const string OldSecurityCenter = @"SecurityCenter";
    private const string Cimv2SecurityMicrosoftVolumeEncryption = @"CIMV2\Security\MicrosoftVolumeEncryption";

    /// <summary>
    /// Inventarisiert einen Dalrotia Virenschutz und gibt die Informationen als DTO zurück
    /// </summary>
    public async Task<Result<AntivirusInventoryData>> FullAntivirusInventory(ManagementScopeHelper scopeHelper, CancellationToken token, bool onlyInformations = false, bool dalrotiaDashboard = false, int? customerI3D = null)
    {
        try
        {
            AntivirusInventoryData antivirusData = new();
            // Collects failed stage results so they can be logged together at the end; a failing
            // stage does not stop the later stages.
            List<Result> antivirusErrors = new();

            // dalrotiaDashboard is only passed through, and it changes nothing except how a
            // COMException on the first Product_Info read is handled.
            Result<AssetManagementDalrotiaDeviceInformationDTO> scanDetails = await GetDalrotiaDeviceInformation(scopeHelper, token, DalrotiaNamespace, dalrotiaDashboard);
            // The data is stored whether or not the call failed, so the caller still gets whatever
            // the device stage produced.
            antivirusData.DalrotiaLicenseHash = scanDetails.Data;
            if (scanDetails.IsError)
                antivirusErrors.Add(scanDetails);

            // Cancellation or onlyInformations ends the run here with a success result, leaving
            // configuration and product list unset; errors collected so far are not logged on this
            // path.
            if (token.IsCancellationRequested | onlyInformations)
                return Result<AntivirusInventoryData>.AsSuccess(antivirusData);

            // Configuration
            Result<AssetManagementDalrotiaConfigurationDTO> antivirusConfig = await ConvertDalrotiaIniToDto(scopeHelper, token);
            // Configuration failures are recorded like device failures. The result is also an
            // error when the token was cancelled just before the read.
            antivirusData.DalrotiaConfiguration = antivirusConfig.Data;
            if (antivirusConfig.IsError)
                antivirusErrors.Add(antivirusConfig);
            if (token.IsCancellationRequested)
                return Result<AntivirusInventoryData>.AsSuccess(antivirusData);

            //---------------------------------
            // Antivirenprogramme
            //---------------------------------
            List<AssetManagementAntivirusProductDTO> products = await GetInstalledAntivirusProducts(scopeHelper);
            // The product list has no Result wrapper, so its failures surface either as an empty
            // list or as an exception caught below.
            antivirusData.AntivirusProducts = products;
            if (token.IsCancellationRequested)
                return Result<AntivirusInventoryData>.AsSuccess(antivirusData);


            // Errors are only logged, never returned: the method still reports success with
            // whatever data was gathered.
            if (antivirusErrors.Count > 0)
            {
                // Each failed stage result is logged under one common prefix, with its message and
                // its attached exception.
                antivirusErrors.ForEach(x => _inventoryLogger.Error("Error in dalrotia inventory: " + x.Message, x.Exception));
            }
            return Result<AntivirusInventoryData>.AsSuccess(antivirusData);
        }
        catch (Exception ex)
        {
            // Any exception escaping the stages, for example from the OS or product queries,
            // becomes an error result carrying only the message, and the partly filled data is
            // dropped.
            return Result<AntivirusInventoryData>.AsError(ex.Message);
        }
    }
    
    /// <summary>
    /// Sucht auf einem Rechner nach Dalrotia Antivirus Clients und gibt die gefundenen Informationen per DTO zurück
    /// </summary>
    public async Task<Result<AssetManagementDalrotiaDeviceInformationDTO>> GetDalrotiaDeviceInformation(ManagementScopeHelper scopeHelper, CancellationToken token, string dalrotiaNamespace = @"CIMV2\Applications\Dalrotia_AntiVir", bool dalrotiaDashboard = false)
    {

        // Without a scope for the namespace no class can be read, so the localized message is
        // joined with the scope error's own text and returned.
        Result<ManagementScope> scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(dalrotiaNamespace);
        if (scopeResult.IsError)
        {
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("21900", "Fehler: Dalrotia konnte nicht über die WMI angeprochgen werden. ") + scopeResult.Message);
        }

        // Updater and Scanner can yield several rows, which are collected in these two lists and
        // reduced to the newest row at the end.
        var dalrotiaUpdaterList = new List<AssetManagementDalrotiaDeviceInformationDTO>();
        var dalrotiaScannerList = new List<AssetManagementDalrotiaDeviceInformationDTO>();
        // All single-row classes write straight into this one DTO, which is the object returned on
        // success.
        var dalrotiaDeviceInformation = new AssetManagementDalrotiaDeviceInformationDTO();

        // Lies Daten aus Product_Info aus
        try
        {
            // Only the first Product_Info row is used because the loop breaks after one pass; with
            // no rows the fields keep their defaults.
            using (var mos = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("select * from Product_Info")))
            {
                using (var results = mos.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        dalrotiaDeviceInformation.ProductVersion = item.TryGetValue<string>("Product_Version");
                        dalrotiaDeviceInformation.InstallPath = item.TryGetValue<string>("Install_Path");
                        // Update_Required_State is read as an int, so any non-zero value becomes
                        // true; for example 1 gives true and 0 gives false.
                        dalrotiaDeviceInformation.UpdateRequired = Convert.ToBoolean(item.TryGetValue<int>("Update_Required_State"));

                        if (dalrotiaDeviceInformation.ProductVersion.Split('.').FirstOrDefault() == "14")
                        {
                            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsSuccess(new AssetManagementDalrotiaDeviceInformationDTO()
                            {
                                ProductVersion = dalrotiaDeviceInformation.ProductVersion
                            });
                        }

                        break;
                    }
                }
            }
        }
        catch (ManagementException e)
        {
            // A ManagementException on this first Product_Info read is logged and returned as an
            // error before any other class is queried.
            _inventoryLogger.Error(
                "Unhandled Management Exception while 'GetDalrotiaDeviceInformation/Product_Info'.",
                e);
            
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22256", "Folgende WMI Klasse konnte nicht gefunden werden: ") + "Product_Info" + e.Message);
        }
        catch (COMException e)
        {
            // A COMException here aborts only when dalrotiaDashboard is true; otherwise it is
            // swallowed and the remaining classes are still queried with the version fields at
            // defaults.
            if (dalrotiaDashboard)
                return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(
                    _bradefenLocalization.GetLocalizedString("22253", "Folgende Klasse konnte nicht gefunden werden:") + " 'Product_Info'\n" + _bradefenLocalization.GetLocalizedString("22254", "Bereitgestellter Fehler des Systems: ") + (string.IsNullOrEmpty(e.Message) ? _bradefenLocalization.GetLocalizedString("22255", "Windows hat eine leere Nachricht zurück gegeben") : e.Message));

        }

        // Lies Daten aus Guard aus
        try
        {
            // Guard, MailGuard and WebGuard each contribute only their first row. A
            // ManagementException on any of them is logged and skipped, while a COMException ends
            // the method with an error.
            using (var mos = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("select * from Guard")))
            {
                using (var results = mos.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        dalrotiaDeviceInformation.FilesSuspicious = item.TryGetValue<int>("Number_of_Files_suspicious");
                        dalrotiaDeviceInformation.FilesInQuarantine = item.TryGetValue<int>("Number_of_Files_quarantine");
                        dalrotiaDeviceInformation.FilesRemoved = item.TryGetValue<int>("Number_of_Files_removed");
                        dalrotiaDeviceInformation.FilesRepaired = item.TryGetValue<int>("Number_of_Files_repaired");
                        dalrotiaDeviceInformation.FilesRenamed = item.TryGetValue<int>("Number_of_Files_renamed");
                        dalrotiaDeviceInformation.FilesDetected = item.TryGetValue<int>("Number_of_Files_detected");
                        dalrotiaDeviceInformation.LastFileScanned = item.TryGetValue<string>("Last_File_scanned");
                        dalrotiaDeviceInformation.LastFileDetected = item.TryGetValue<string>("Last_File_detected");
                        // Last_Detection exists on several classes, so each class writes it to its
                        // own field (Guard, MailGuard, WebGuard, Scanner) and the values do not
                        // overwrite each other.
                        dalrotiaDeviceInformation.LastDetectionGuard = item.TryGetValue<string>("Last_Detection");

                        break;
                    }
                }
            }
        }
        catch (ManagementException e)
        {
            // After this log the Guard counters stay at their defaults and processing continues
            // with MailGuard.
            _inventoryLogger.Error(
                "Unhandled Management Exception while 'GetDalrotiaDeviceInformation/Guard'.",
                e);
        }
        catch (COMException e)
        {
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(
                _bradefenLocalization.GetLocalizedString("22253", "Folgende Klasse konnte nicht gefunden werden:") + " 'Guard'\n" + _bradefenLocalization.GetLocalizedString("22254", "Bereitgestellter Fehler des Systems: ") + (string.IsNullOrEmpty(e.Message) ? _bradefenLocalization.GetLocalizedString("22255", "Windows hat eine leere Nachricht zurück gegeben") : e.Message));

        }
        
        // Lies Daten aus MailGuard aus
        try
        {
            using (var mos = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("select * from MailGuard")))
            {
                using (var results = mos.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        dalrotiaDeviceInformation.LastDetectionMailGuard = item.TryGetValue<string>("Last_Detection");
                        dalrotiaDeviceInformation.EmailsScanned = item.TryGetValue<int>("Number_of_Emails_scanned");
                        dalrotiaDeviceInformation.EmailsDetected = item.TryGetValue<int>("Number_of_Emails_detected");
                        dalrotiaDeviceInformation.EmailsSuspicious = item.TryGetValue<int>("Number_of_Emails_suspicious");
                        dalrotiaDeviceInformation.EmailsSent = item.TryGetValue<int>("Number_of_Emails_sent");
                        dalrotiaDeviceInformation.EmailsReceived = item.TryGetValue<int>("Number_of_Emails_received");

                        break;
                    }
                }
            }
        }
        catch (ManagementException e)
        {
            // As with Guard, the MailGuard fields stay at defaults and the WebGuard read still
            // runs.
            _inventoryLogger.Error(
                "Unhandled Management Exception while 'GetDalrotiaDeviceInformation/MailGuard'.",
                e);
        }
        catch (COMException e)
        {
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22253", "Folgende Klasse konnte nicht gefunden werden:") + " 'MailGuard'\n" + _bradefenLocalization.GetLocalizedString("22254", "Bereitgestellter Fehler des Systems: ") + (string.IsNullOrEmpty(e.Message) ? _bradefenLocalization.GetLocalizedString("22255", "Windows hat eine leere Nachricht zurück gegeben") : e.Message));

        }
        
        // Lies Daten aus WebGuard aus
        try
        {
            using (var mos = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("select * from WebGuard")))
            {
                using (var results = mos.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        dalrotiaDeviceInformation.LastDetectionWebGuard = item.TryGetValue<string>("Last_Detection");
                        dalrotiaDeviceInformation.LastUrlScanned = item.TryGetValue<string>("Last_URL_scanned");
                        dalrotiaDeviceInformation.LastUrlDetected = item.TryGetValue<string>("Last_URL_detected");
                        dalrotiaDeviceInformation.URLsScanned = item.TryGetValue<int>("Number_of_URLs_scanned");
                        dalrotiaDeviceInformation.URLsDetected = item.TryGetValue<int>("Number_of_URLs_detected");
                        dalrotiaDeviceInformation.URLsBlocked = item.TryGetValue<int>("Number_of_URLs_blocked");
                        dalrotiaDeviceInformation.URLsIgnored = item.TryGetValue<int>("Number_of_URLs_ignored");

                        break;
                    }
                }
            }
        }
        catch (ManagementException e)
        {
            // As with Guard, the WebGuard fields stay at defaults and the Scanner read still runs.
            _inventoryLogger.Error(
                "Unhandled Management Exception while 'GetDalrotiaDeviceInformation/WebGuard'.",
                e);
        }
        catch (COMException e)
        {
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22253", "Folgende Klasse konnte nicht gefunden werden:") + " 'WebGuard'\n" + _bradefenLocalization.GetLocalizedString("22254", "Bereitgestellter Fehler des Systems: ") + (string.IsNullOrEmpty(e.Message) ? _bradefenLocalization.GetLocalizedString("22255", "Windows hat eine leere Nachricht zurück gegeben") : e.Message));

        }

        // Lies Daten aus Scanner aus
        try
        {
            // Each Scanner row becomes its own DTO, so the newest scan can be chosen after all
            // queries by comparing ScanDate.
            using (var mos = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("select * from Scanner")))
            {
                using (var results = mos.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        var dalrotiaInfo = new AssetManagementDalrotiaDeviceInformationDTO();
                        dalrotiaInfo.FoldersScanned = item.TryGetValue<int>("Number_of_Folders_scanned");
                        dalrotiaInfo.ObjectsScanned = item.TryGetValue<int>("Number_of_Objects_scanned");
                        dalrotiaInfo.NumberWarnings = item.TryGetValue<int>("Number_of_Warnings");
                        // Scan_Date is the only key later used to pick a scan, so rows sharing the
                        // same date cannot be told apart by that choice.
                        dalrotiaInfo.ScanDate = item.TryGetValue<DateTime>("Scan_Date");
                        dalrotiaInfo.ScanDuration = item.TryGetValue<string>("Scan_Duration");
                        dalrotiaInfo.FilesScanned = item.TryGetValue<int>("Number_of_Files_scanned");
                        dalrotiaInfo.LastDetectionScanner = item.TryGetValue<string>("Last_Detection");
                        dalrotiaScannerList.Add(dalrotiaInfo);
                    }
                }
            }
        }
        catch (ManagementException e)
        {
            // Unlike Guard, MailGuard and WebGuard, a failure on Scanner, Updater, License_Info or
            // the second Product_Info read ends the method with an error for either exception
            // type.
            _inventoryLogger.Error(
                "Unhandled Management Exception while 'GetDalrotiaDeviceInformation/Scanner'.",
                e);
            
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22256", "Folgende WMI Klasse konnte nicht gefunden werden: ") + "Scanner" + e.Message);
        }
        catch (COMException e)
        {
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22253", "Folgende Klasse konnte nicht gefunden werden:") + " 'Scanner'\n" + _bradefenLocalization.GetLocalizedString("22254", "Bereitgestellter Fehler des Systems: ") + (string.IsNullOrEmpty(e.Message) ? _bradefenLocalization.GetLocalizedString("22255", "Windows hat eine leere Nachricht zurück gegeben") : e.Message));

        }

        // Lies Daten aus Updater aus
        try
        {
            // Each Updater row is kept as its own DTO; the selection by UpdateDate happens only
            // after every class has been read.
            using (var mos = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("select * from Updater")))
            {
                using (var results = mos.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        var dalrotiaInfo = new AssetManagementDalrotiaDeviceInformationDTO();
                        dalrotiaInfo.SizeOfDownloadedItems = item.TryGetValue<int>("Download_Volume");
                        dalrotiaInfo.UpdateDate = item.TryGetValue<DateTime>("Update_Date");
                        dalrotiaInfo.UpdateDuration = item.TryGetValue<string>("Update_Duration");
                        dalrotiaInfo.FilesUpdated = item.TryGetValue<int>("Number_of_Files_updated");
                        dalrotiaInfo.UpdateSuccessful = item.TryGetValue<bool>("Update_Successfu");
                        dalrotiaUpdaterList.Add(dalrotiaInfo);
                    }
                }
            }
        }
        catch (ManagementException e)
        {
            _inventoryLogger.Error(
                "Unhandled Management Exception while 'GetDalrotiaDeviceInformation/Updater'.",
                e);
            
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22256", "Folgende WMI Klasse konnte nicht gefunden werden: ") + "Updater" + e.Message);
        }
        catch (COMException e)
        {
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22253", "Folgende Klasse konnte nicht gefunden werden:") + " 'Updater'\n" + _bradefenLocalization.GetLocalizedString("22254", "Bereitgestellter Fehler des Systems: ") + (string.IsNullOrEmpty(e.Message) ? _bradefenLocalization.GetLocalizedString("22255", "Windows hat eine leere Nachricht zurück gegeben") : e.Message));

        }

        // Lies Daten aus License_Info aus
        try
        {
            using (var mos = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("select * from License_Info")))
            {
                using (var results = mos.Get())
                {
                    foreach (ManagementObject item in results)
                    {
                        // Only the first License_Info row sets LicenseExpiration; with no rows it
                        // keeps its default.
                        dalrotiaDeviceInformation.LicenseExpiration = item.TryGetValue<DateTime>("License_Expiration");
                        break;
                    }
                }
            }
        }
        catch (ManagementException e)
        {
            _inventoryLogger.Error(
                "Unhandled Management Exception while 'GetDalrotiaDeviceInformation/License_Info'.",
                e);
            
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22256", "Folgende WMI Klasse konnte nicht gefunden werden: ") + "License_Info" + e.Message);
        }
        catch (COMException e)
        {
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22253", "Folgende Klasse konnte nicht gefunden werden:") + " 'License_Info'\n" + _bradefenLocalization.GetLocalizedString("22254", "Bereitgestellter Fehler des Systems: ") + (string.IsNullOrEmpty(e.Message) ? _bradefenLocalization.GetLocalizedString("22255", "Windows hat eine leere Nachricht zurück gegeben") : e.Message));

        }

        // Lies Daten aus Product_Info aus
        try
        {
            // Product_Info is queried a second time solely to read Product_ID.
            using (var mos = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("select * from Product_Info")))
            {
                using (var results = mos.Get())
                {
                    // Select is lazy, so FirstOrDefault converts at most the first row. No rows,
                    // or a cancelled token that makes ConvertDalrotiaProductVersion return null,
                    // both give DalrotiaProductVersionEnum.Unbekannt.
                    dalrotiaDeviceInformation.ProductID = results.Cast<ManagementBaseObject>().Select(item => ConvertDalrotiaProductVersion(item, token)).FirstOrDefault()?.ProductID ?? DalrotiaProductVersionEnum.Unbekannt;

                }
            }
        }
        catch (ManagementException e)
        {
            _inventoryLogger.Error(
                "Unhandled Management Exception while 'GetDalrotiaDeviceInformation/Product_Info'.",
                e);

            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22256", "Folgende WMI Klasse konnte nicht gefunden werden: ") + "Product_Info" + e.Message);
        }
        catch (COMException e)
        {
            return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsError(_bradefenLocalization.GetLocalizedString("22253", "Folgende Klasse konnte nicht gefunden werden:") + " 'Product_Info'\n" + _bradefenLocalization.GetLocalizedString("22254", "Bereitgestellter Fehler des Systems: ") + (string.IsNullOrEmpty(e.Message) ? _bradefenLocalization.GetLocalizedString("22255", "Windows hat eine leere Nachricht zurück gegeben") : e.Message));

        }

        
        // The key hash comes from LicenseKeyHelper using the scope helper's credentials and IP
        // rather than WMI. GetDalrotiaLicenseHash always returns success, so Data is used without
        // an error check.
        Result<string> hashResult = GetDalrotiaLicenseHash(scopeHelper.Domain, scopeHelper.Username, scopeHelper.Password, scopeHelper.Ip);
        dalrotiaDeviceInformation.LicenseKeyFileHash = hashResult.Data;
        
        //Nehme die Informationen von dem aktuellsten Updater
        if (dalrotiaUpdaterList.Count > 0)
        {

            // Example: Updater rows dated T1 and T2, with T2 later, give UpdateDate T2 plus size,
            // duration, file count and success flag from the T2 row. If several rows share the
            // latest date, the first of them in WMI order wins.
            dalrotiaDeviceInformation.UpdateDate = dalrotiaUpdaterList.Max(x => x.UpdateDate);
            dalrotiaDeviceInformation.SizeOfDownloadedItems = dalrotiaUpdaterList
                .FirstOrDefault(x => x.UpdateDate == dalrotiaUpdaterList.Max(y => y.UpdateDate)).SizeOfDownloadedItems;
            dalrotiaDeviceInformation.UpdateDuration = dalrotiaUpdaterList
                .FirstOrDefault(x => x.UpdateDate == dalrotiaUpdaterList.Max(y => y.UpdateDate)).UpdateDuration;
            dalrotiaDeviceInformation.FilesUpdated = dalrotiaUpdaterList
                .FirstOrDefault(x => x.UpdateDate == dalrotiaUpdaterList.Max(y => y.UpdateDate)).FilesUpdated;
            dalrotiaDeviceInformation.UpdateSuccessful = dalrotiaUpdaterList
                .FirstOrDefault(x => x.UpdateDate == dalrotiaUpdaterList.Max(y => y.UpdateDate)).UpdateSuccessful;
        }

        // The Scanner list uses the same newest-row rule, keyed on ScanDate. The Count checks keep
        // Max from running on an empty sequence of DateTime, which would throw.
        if (dalrotiaScannerList.Count > 0)
        {
            dalrotiaDeviceInformation.FoldersScanned = dalrotiaScannerList
                .FirstOrDefault(x => x.ScanDate == dalrotiaScannerList.Max(y => y.ScanDate)).FoldersScanned;
            dalrotiaDeviceInformation.ObjectsScanned = dalrotiaScannerList
                .FirstOrDefault(x => x.ScanDate == dalrotiaScannerList.Max(y => y.ScanDate)).ObjectsScanned;
            dalrotiaDeviceInformation.NumberWarnings = dalrotiaScannerList
                .FirstOrDefault(x => x.ScanDate == dalrotiaScannerList.Max(y => y.ScanDate)).NumberWarnings;
            // ScanDate is copied from the chosen row and is therefore just the maximum ScanDate.
            dalrotiaDeviceInformation.ScanDate =
                dalrotiaScannerList.FirstOrDefault(x => x.ScanDate == dalrotiaScannerList.Max(y => y.ScanDate))
                    .ScanDate;
            dalrotiaDeviceInformation.ScanDuration = dalrotiaScannerList
                .FirstOrDefault(x => x.ScanDate == dalrotiaScannerList.Max(y => y.ScanDate)).ScanDuration;
            dalrotiaDeviceInformation.FilesScanned = dalrotiaScannerList
                .FirstOrDefault(x => x.ScanDate == dalrotiaScannerList.Max(y => y.ScanDate)).FilesScanned;
            dalrotiaDeviceInformation.LastDetectionScanner = dalrotiaScannerList
                .FirstOrDefault(x => x.ScanDate == dalrotiaScannerList.Max(y => y.ScanDate)).LastDetectionScanner;
        }

        // Reaching this line means success even when Guard, MailGuard or WebGuard failed with a
        // ManagementException, or the first Product_Info read hit a swallowed COMException; those
        // fields are then left at defaults.
        return Result<AssetManagementDalrotiaDeviceInformationDTO>.AsSuccess(dalrotiaDeviceInformation);
    }

    /// <summary>
    /// Maps one Product_Info row to a DTO carrying only ProductID, by casting the Product_ID
    /// integer to DalrotiaProductVersionEnum. It returns null when cancellation was requested, and
    /// the caller treats that like a missing row.
    /// </summary>
    private AssetManagementDalrotiaDeviceInformationDTO ConvertDalrotiaProductVersion(ManagementBaseObject item, CancellationToken token)
    {
        if (token.IsCancellationRequested)
        {
            return null;
        }

        var tmp = new AssetManagementDalrotiaDeviceInformationDTO()
        {
            ProductID = (DalrotiaProductVersionEnum)item.TryGetValue<int>("Product_ID")
        };

        return tmp;
    }

    /// <summary>
    /// Decides from the IP whether the target is the local machine and passes that flag with the
    /// credentials to a new LicenseKeyHelper. Whatever string comes back is wrapped as a success.
    /// </summary>
    private Result<string> GetDalrotiaLicenseHash(string domain, string username, string password, string ip)
    {
        var isLocalMachine = Utility.IsLocalMachine(ip);
        var licenseKeyHelper = new LicenseKeyHelper(_inventoryLogger);
        string dalrotiaLicenseHash = licenseKeyHelper.GetDalrotiaLicenseHash(domain, username, password, ip, isLocalMachine);
        return Result<string>.AsSuccess(dalrotiaLicenseHash);
        
    }

    /// <summary>
    /// Konvertiert den .ini Datei des Dalrotia Antivirus in ein .NET DTO
    /// </summary>
    /// <param name="scopeHelper"></param>
    /// <param name="token"></param>
    private async Task<Result<AssetManagementDalrotiaConfigurationDTO>> ConvertDalrotiaIniToDto(ManagementScopeHelper scopeHelper, CancellationToken token)
    {
        // Any exception from building the updater or reading the configuration becomes an error
        // result, so FullAntivirusInventory sees it only as an entry in its error list.
        try
        {
            // A cancelled token yields a localized error result instead of an exception or a
            // partial read.
            if (token.IsCancellationRequested)
                return Result<AssetManagementDalrotiaConfigurationDTO>.AsError(_bradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));

            // A new updater is built per call from the scope helper's domain, user name and
            // password, and the device is addressed by scopeHelper.Ip.
            DalrotiaConfigrationUpdater updater = new(scopeHelper.Domain, scopeHelper.Username, scopeHelper.Password, _bradefenLocalization, _inventoryLogger);

            Result<AssetManagementDalrotiaConfigurationDTO> scanResult = await updater.GetDalrotiaConfigurationFromDevice(scopeHelper.Ip, null);

            return scanResult;
        }
        catch (Exception e)
        {
            return Result<AssetManagementDalrotiaConfigurationDTO>.FromException(e);
        }
    }
    #endregion

    #region Produkte

        /// <summary>
        /// Get installed Anti Virus Products of a Windows client, depending on its OS version.
        /// </summary>
        /// <returns>The found products as <see cref="AssetManagementAntivirusProductDTO"/> list.</returns>
        public async Task<List<AssetManagementAntivirusProductDTO>> GetInstalledAntivirusProducts(ManagementScopeHelper scopeHelper)
        {
            // Every early exit below returns this empty list. An empty result therefore covers no
            // products, a server or non-Windows OS, an unreadable version, or a scope failure.
            var foundAviras = new List<AssetManagementAntivirusProductDTO>();
            // The scope task is awaited synchronously through .Result, so this call blocks its
            // thread until the CIMV2 scope is ready.
            Result<ManagementScope> scopeResult = scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).Result;
            if (scopeResult.IsError)
            {
                return foundAviras;
            }
            string osVersionString;
            int osVersion;

            string caption;
            // Only the first Win32_OperatingSystem instance is read; First throws when the query
            // returns nothing, and that exception reaches FullAntivirusInventory's catch.
            using (var searcher = new ManagementObjectSearcher(scopeResult.Data, new ObjectQuery("SELECT * FROM Win32_OperatingSystem")))
            using (var win32OSCaption = searcher.Get().Cast<ManagementBaseObject>().First())
            {
                caption = win32OSCaption.TryGetValue<string>("Name");
                // Any OS whose Name lacks "Windows" or contains "Server" is skipped, so server
                // editions never report antivirus products here.
                if (!caption.Contains("Windows") || caption.Contains("Server"))
                {
                    return foundAviras;
                }

                osVersionString = win32OSCaption.TryGetValue<string>("Version");

            }
            // A missing Version gives an empty list rather than guessing which namespace to query.
            if (string.IsNullOrWhiteSpace(osVersionString))
            {
                return foundAviras;
            }
            // Keeps only the major version: "10.0.19045" becomes "10" and "5.1.2600" becomes "5".
            osVersionString = osVersionString.Split('.').FirstOrDefault();

            if (string.IsNullOrWhiteSpace(osVersionString))
            {
                return foundAviras;
            }
            // A major part that is not an integer also ends with an empty list.
            if (!int.TryParse(osVersionString, out osVersion))
            {
                return foundAviras;
            }
            // Major versions below 6 (for example 5) use the older SecurityCenter namespace; 6 and
            // above (for example 10) use SecurityCenter2.
            if(osVersion < 6)
            {
                return await GetInstalledAntivirusProductsPreVista(scopeHelper);
            }

            return await GetInstalledAntivirusProductsVistaAndLater(scopeHelper);
        }
        /// <summary>
        /// Get installed Anti Virus Products from the WMI namespace SecurityCenter.
        /// </summary>
        /// <returns>The found products as <see cref="AssetManagementAntivirusProductDTO"/> list.</returns>
        private async Task<List<AssetManagementAntivirusProductDTO>> GetInstalledAntivirusProductsPreVista(ManagementScopeHelper scopeHelper)
        {
            // The list stays empty when the SecurityCenter scope cannot be opened.
            var products = new List<AssetManagementAntivirusProductDTO>();
            Result<ManagementScope> scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(OldSecurityCenter);
            if (scopeResult.IsError)
            {
                return products;
            }
            using (ManagementObjectSearcher searcher = new(scopeResult.Data, new ObjectQuery(@"SELECT * FROM AntiVirusProduct")))
            {
                foreach (var managementBaseObject in searcher.Get().Cast<ManagementBaseObject>())
                {
                    // Each row is disposed once its DTO has been built, enriched and added.
                    using (var product = managementBaseObject)
                    {
                        var antiVirusProduct = new AssetManagementAntivirusProductDTO();
                        // The display name joins Name and versionNumber with a space; for example
                        // Name "X" and version "7" give "X 7".
                        antiVirusProduct.DisplayName = product.TryGetValue<string>("Name") + " " + product.TryGetValue<string>("versionNumber");
                        // A missing or unparsable instanceGuid leaves InstanceGuid as Guid.Empty.
                        System.Guid.TryParse(product.TryGetValue<string>("instanceGuid"), out System.Guid instance);
                        antiVirusProduct.InstanceGuid = instance;

                        // This namespace has no productState, so a state number is assembled from
                        // two flags. If either flag fails to parse as a bool, ProductState keeps
                        // its default.
                        if (bool.TryParse(product.TryGetValue<string>("productUptoDate"), out bool isUptodate) &&
                            bool.TryParse(product.TryGetValue<string>("onAccessScanningEnabled"), out bool isOnAccessScanning))
                        {
                            //active and updated
                            int productState = 4325376;

                            if (isOnAccessScanning)
                            {
                                // Worked values: on-access on and definitions current give 4325376
                                // + 4096 = 4329472; on-access on and outdated give 4329488;
                                // on-access off and outdated give 4325392.
                                productState += 4096;
                            }
                            // spyware and malware definitions are out of date
                            if (!isUptodate)
                            {
                                productState += 16;
                            }

                            antiVirusProduct.ProductState = productState;
                        }

                        // A new AntiVirDeviceInformationHelper is created for each product and
                        // receives the scope helper and the DTO before the DTO is added to the
                        // list.
                        AntiVirDeviceInformationHelper deviceInformationHelper = new AntiVirDeviceInformationHelper(_inventoryLogger, _bradefenLocalization);
                        await deviceInformationHelper.GetAntiVirDeviceInformation(scopeHelper, antiVirusProduct);

                        products.Add(antiVirusProduct);
                    }
                }
            }
            return products;
        }

        /// <summary>
        /// Get installed Anti Virus Products from the WMI namespace SecurityCenter2.
        /// </summary>
        /// <returns>The found products as <see cref="AssetManagementAntivirusProductDTO"/> list.</returns>
        private async Task<List<AssetManagementAntivirusProductDTO>> GetInstalledAntivirusProductsVistaAndLater(ManagementScopeHelper scopeHelper)
        {
            // The list stays empty when the SecurityCenter2 scope cannot be opened.
            var products = new List<AssetManagementAntivirusProductDTO>();
            Result<ManagementScope> scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(SecurityCenter);
            if (scopeResult.IsError)
            {
                return products;
            }


            using (ManagementObjectSearcher searcher = new(scopeResult.Data, new ObjectQuery(@"SELECT * FROM AntiVirusProduct")))
            {
                foreach (var managementBaseObject in searcher.Get().Cast<ManagementBaseObject>())
                {
                    using (var product = managementBaseObject)
                    {
                        var antiVirusProduct = new AssetManagementAntivirusProductDTO();
                        // Here displayName is used as is, without a version suffix.
                        antiVirusProduct.DisplayName = (product.TryGetValue<string>("displayName"));
                        System.Guid.TryParse(product.TryGetValue<string>("instanceGuid"), out System.Guid instance);
                        antiVirusProduct.InstanceGuid = instance;
                        // productState is read as text and parsed; a missing or non-numeric value
                        // leaves 0.
                        int.TryParse(product.TryGetValue<string>("productState"), out int productState);
                        antiVirusProduct.ProductState = productState;
                        
                        // Each product gets the same per-product enrichment as on the pre-Vista
                        // path before it is added.
                        AntiVirDeviceInformationHelper deviceInformationHelper = new AntiVirDeviceInformationHelper(_inventoryLogger, _bradefenLocalization);
                        await deviceInformationHelper.GetAntiVirDeviceInformation(scopeHelper, antiVirusProduct);
                        products.Add(antiVirusProduct);
                    }
                }
            }
            return products;
        }
    #endregion


}
