/*
 * Inventories Windows updates through the Windows Update Agent COM API (WUApiLib) and does so only
 * when the target is the local machine. InventoryData registers a service ID with Automatic
 * Updates and searches for installed and not-installed updates, with a 15-minute limit linked to
 * the caller's token. It maps every IUpdate to a WindowsUpdateDeviceDTO, drops entries with a
 * blank or repeated UpdateID, and then looks up the update history for installed entries to find
 * which application installed them and when. One UpdateSession serves the search and the history
 * queries. Remote targets finish their sub-task with a message and return success with the DTO
 * unchanged.
 */
namespace DocuBoard.Inventory.Implementation.Software;

using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common.Updates;
using DocuBoard.Inventory.Interfaces;

using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using WUApiLib;
using Zenvirix.MVVM.Util.Util.Extensions;

using InstallationImpact = TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update.InstallationImpact;
using InstallationRebootBehavior = TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update.InstallationRebootBehavior;

public class WindowsUpdatesInventoryHelper : InventoryHelperBase
{
    /// <summary>
    ///     Initializes a new instance of the WindowsUpdatesInventoryHelper class.
    /// </summary>
    /// <param name="inventoryLogger">An instance of IInventoryLogger used to log information.</param>
    /// <param name="bradefenLocalization">An instance of IBradefenLocalization used for localization.</param>
    /// <param name="imageService">An instance of IImageService used to interact with image services.</param>
    public WindowsUpdatesInventoryHelper(IInventoryLogger inventoryLogger,
                                         IBradefenLocalization bradefenLocalization,
                                         IImageService imageService)
        : base(inventoryLogger, bradefenLocalization, imageService)
    {
    }

    /// <summary>
    /// Asynchronously inventories the Windows updates on the local machine.
    /// </summary>
    /// <param name="scopeHelper">An instance of ManagementScopeHelper used to interact with the management scope.</param>
    /// <param name="wmiInformation">An instance of AssetManagementWMIInformationDTO used to store the inventoried WMI information.</param>
    /// <param name="token">A CancellationToken used to cancel the asynchronous operation.</param>
    /// <returns>A Result containing an instance of AssetManagementWMIInformationDTO with the inventoried Windows updates.</returns>
    public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
    {
        // A remote target is not an error: the sub-task is marked finished with the localized
        // local-only message. Returning success lets the overall inventory continue, and
        // WindowsUpdates is left as it was.
        if (!Utility.IsLocalMachine(scopeHelper.Ip))
        {
            this.TaskResult?.FinishTask(this.BradefenLocalization.GetLocalizedString("23106", "Inventarisierung kann nur lokal ausgeführt werden."));
            return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
        }

        this.TaskResult?.UpdateWorkingMessage(this.BradefenLocalization.GetLocalizedString("16272", "Lade Windows Updates..."));
        try
        {
            // The search and every later QueryHistory call go through this one COM session.
            var updateSession = new UpdateSession();
            try
            {
                var updateServiceManager = updateSession.CreateUpdateServiceManager();
                // Registration failures are swallowed, so the search below is still attempted even
                // if this call throws.
                updateServiceManager.RegisterServiceWithAU("7971f918-a847-4430-9279-4a52d1efe18d");
            }
            catch {/* Not important */}

            var updateSearcher = updateSession.CreateUpdateSearcher();
            // ssOthers together with ServiceID aims the search at the same service ID registered
            // above, so the two strings must match.
            updateSearcher.ServerSelection = ServerSelection.ssOthers;
            updateSearcher.ServiceID = "7971f918-a847-4430-9279-4a52d1efe18d";

            this.InventoryLogger.Info("Search started...");
            ISearchResult? searchResult = null;
            try
            {
                const int TimeoutMinutes = 15;
                // The linked source is cancelled either by the caller's token or after 15 minutes,
                // whichever comes first.
                using var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(token);
                cancellationTokenSource.CancelAfter(TimeSpan.FromMinutes(TimeoutMinutes));
                // The lambda stores its result in the captured searchResult. Passing the token to
                // Task.Run only prevents a start that has not happened yet, and the synchronous
                // COM search is not interrupted by it.
                var searchTask = System.Threading.Tasks.Task.Run(async () => { searchResult = await this.SearchUpdates(updateSearcher); }, cancellationTokenSource.Token);
                // WhenAny finishes with whichever completes first: the search or the task derived
                // from the linked token.
                var completedTask = await System.Threading.Tasks.Task.WhenAny(searchTask, cancellationTokenSource.Token.AsTask());
                if (completedTask != searchTask)
                {
                    // When the token side wins, this throws OperationCanceledException once the
                    // token is cancelled. The catch below turns it into an error result without
                    // waiting for the search.
                    cancellationTokenSource.Token.ThrowIfCancellationRequested();
                }

                // Awaiting the finished search rethrows any exception it raised, so search
                // failures also reach the catch below.
                await searchTask;
            }
            catch (Exception e)
            {
                this.InventoryLogger.Error("Error while browsing Windows Updates", e);
                return Result<AssetManagementWMIInformationDTO>.FromException(e);
            }

            this.InventoryLogger.Info("All tasks completed");
            // A fresh list replaces any earlier WindowsUpdates content before the mapped entries
            // are added.
            wmiInformation.WindowsUpdates = new List<WindowsUpdateDeviceDTO>();

            foreach (var currentUpdate in this.MapSearchResultToDto(searchResult.Updates))
            {
                // Entries without a usable UpdateID are skipped, because the duplicate check and
                // the history lookup both key on that ID.
                if (currentUpdate == null || string.IsNullOrWhiteSpace(currentUpdate?.Update?.UpdateID))
                {
                    this.InventoryLogger.Info("Update or Update ID was null");
                    continue;
                }

                // A linear scan for each update, so n updates cost up to n(n-1)/2 comparisons. If
                // an ID appears twice, the first mapped entry, including its RevisionNumber, is
                // kept and the second is logged and skipped.
                if (wmiInformation.WindowsUpdates.Any(x => x.Update.UpdateID == currentUpdate.Update.UpdateID))
                {
                    this.InventoryLogger.Info("Update with ID " + currentUpdate.Update.UpdateID + " was already added ");
                    continue;
                }

                wmiInformation.WindowsUpdates.Add(currentUpdate);
            }

            // Must run after the list is complete, because it iterates that list and reuses the
            // same session.
            this.GetTriggerForInstalledWindowsUpdates(wmiInformation, updateSession);

            return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
        }
        catch (Exception e)
        {
            // The localized text is only logged, while the returned result is built from the
            // exception itself.
            var message = this.BradefenLocalization.GetLocalizedString("22381", "Es ist ein unerwarteter Fehler beim Auslesen der Windows Updates aufgetreten:") + Environment.NewLine + " " + e.Message;
            this.InventoryLogger.Error(message, e);

            return Result<AssetManagementWMIInformationDTO>.FromException(e);
        }
    }

    /// <summary>
    ///     Retrieves the trigger for installed Windows updates and updates the WindowsUpdateDeviceDTO objects in the AssetManagementWMIInformationDTO with the trigger information.
    /// </summary>
    /// <param name="wmiInformation">The AssetManagementWMIInformationDTO object containing the WindowsUpdateDeviceDTO objects.</param>
    /// <param name="updateSession">The UpdateSession object used to query the update history.</param>
    private void GetTriggerForInstalledWindowsUpdates(AssetManagementWMIInformationDTO wmiInformation, UpdateSession updateSession)
    {
        // Only entries whose DeviceInformation says Installed are looked up, with one history
        // query per entry.
        foreach (var update in wmiInformation.WindowsUpdates.Where(x => x.DeviceInformation.InstallStatus == WindowsUpdateInstallState.Installed))
        {
            (var installationTriggeredFrom, var wasInstalledOn) = this.GetUpdateInstallerInformation(updateSession, update.DeviceInformation.UpdateID);
            update.DeviceInformation.InstallationTriggeredFrom = installationTriggeredFrom;
            update.DeviceInformation.WasInstalledOn = wasInstalledOn;
        }
    }

    private (string updateInstaller, DateTime? updateInstallationDate) GetUpdateInstallerInformation(UpdateSession updateSession, string updateId)
    {
        try
        {
            // The criterion is built by putting the UpdateID between single quotes.
            // QueryHistory(query, 0, 1) asks for at most one entry, starting at index 0.
            var query = $"UpdateID='{updateId}'";
            var sortEntry = updateSession.QueryHistory(query, 0, 1).Cast<IUpdateHistoryEntry>().FirstOrDefault();
            // If no history entry exists, the installer becomes " - " and the date is null. Any
            // exception instead yields "No information available" with a null date.
            return (sortEntry?.ClientApplicationID ?? " - ", sortEntry?.Date);
        }
        catch
        {
            return ("No information available", null);
        }
    }

    /// <summary>
    /// The criterion "IsInstalled=1 or IsInstalled=0" matches both installed and not-installed
    /// updates. If the first search throws, ServerSelection is switched to ssDefault and the search
    /// is retried once, and a second failure propagates to the caller. The work is synchronous, and
    /// Task.FromResult only wraps the finished result.
    /// </summary>
    private Task<ISearchResult> SearchUpdates(IUpdateSearcher searcher)
    {
        ISearchResult result;
        try
        {
            result = searcher.Search("IsInstalled=1 or IsInstalled=0");
        }
        catch
        {
            searcher.ServerSelection = ServerSelection.ssDefault;
            result = searcher.Search("IsInstalled=1 or IsInstalled=0");
        }

        return Task.FromResult<ISearchResult>(result);
    }

    public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
    {
        // Same title, image and 31U argument as the sub-result in PatchesInventoryHelper.
        this.TaskResult = parentResult.CreateSubResult(this.BradefenLocalization.GetLocalizedString("16298", "Windows Updates"),
                                                       this.BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."),
                                                       false,
                                                       this.ImageService.WindowsUpdates, 31U);
        return this.TaskResult;
    }

    /// <summary>
    /// Produces one DTO per IUpdate in collection order, with no filtering; blank and duplicate IDs
    /// are handled by the caller.
    /// </summary>
    private List<WindowsUpdateDeviceDTO> MapSearchResultToDto(UpdateCollection updates)
    {
        var resultList = new List<WindowsUpdateDeviceDTO>();

        this.InventoryLogger.Info("Entered mapping...");
        this.InventoryLogger.Info($"Current UpdateCollectionCount: {updates.Count}");

        foreach (IUpdate windowsUpdate in updates)
        {
            // The KB IDs are joined with ";", for example "123" and "456" give "123;456", and an
            // update with no KB IDs gives an empty string.
            var listOfKbArticle = new List<string>();
            foreach (string kbArticle in windowsUpdate.KBArticleIDs)
            {
                listOfKbArticle.Add(kbArticle);
            }

            // The installation and uninstallation behaviour fields use ?. so a missing behaviour
            // object leaves them null. Their enums are cast by numeric value into the entity
            // enums. Null MsrcSeverity and EulaText become empty strings. InstallStatus has only
            // two outcomes, taken from IsInstalled. BundledUpdates starts empty and nothing in
            // this method adds to it.
            var windowsUpdateDeviceDto = new WindowsUpdateDeviceDTO
            {
                Update = new WindowsUpdateDTO
                         {
                             Title = windowsUpdate.Title,
                             Description = windowsUpdate.Description,
                             KBArticle = string.Join(";", listOfKbArticle),
                             UpdateID = windowsUpdate.Identity.UpdateID,
                             RevisionNumber = windowsUpdate.Identity.RevisionNumber,
                             Type = windowsUpdate.Type,
                             Languages = string.Join(";", windowsUpdate.Languages.Cast<string>()),
                             AutoSelectOnWebSites = windowsUpdate.AutoSelectOnWebSites,
                             CanRequireSource = windowsUpdate.CanRequireSource,
                             IsUninstallable = windowsUpdate.IsUninstallable,
                             UninstallationNotes = windowsUpdate.UninstallationNotes,
                             ReleaseNotes = windowsUpdate.ReleaseNotes,
                             SupportUrl = windowsUpdate.SupportUrl,
                             DeploymentAction = windowsUpdate.DeploymentAction,
                             DownloadPriority = windowsUpdate.DownloadPriority,
                             MsrcSeverity = windowsUpdate.MsrcSeverity ?? string.Empty,
                             IsBeta = windowsUpdate.IsBeta,
                             IsHidden = windowsUpdate.IsHidden,
                             IsMandatory = windowsUpdate.IsMandatory,
                             IBCanRequestUserInput = windowsUpdate.InstallationBehavior?.CanRequestUserInput,
                             IBRequiresNetworkConnectivity = windowsUpdate.InstallationBehavior?.RequiresNetworkConnectivity,
                             IBImpact = (InstallationImpact?)windowsUpdate.InstallationBehavior?.Impact,
                             IBRebootBehavior = (InstallationRebootBehavior?)windowsUpdate.InstallationBehavior?.RebootBehavior,
                             UIBCanRequestUserInput = windowsUpdate.UninstallationBehavior?.CanRequestUserInput,
                             UIBRequiresNetworkConnectivity = windowsUpdate.UninstallationBehavior?.RequiresNetworkConnectivity,
                             UIBImpact = (InstallationImpact?)windowsUpdate.UninstallationBehavior?.Impact,
                             UIBRebootBehavior = (InstallationRebootBehavior?)windowsUpdate.UninstallationBehavior?.RebootBehavior,
                             EulaText = windowsUpdate.EulaText ?? string.Empty,
                             LastDeploymentChangeTime = windowsUpdate.LastDeploymentChangeTime,
                             RecommendedCpuSpeed = windowsUpdate.RecommendedCpuSpeed,
                             RecommendedHardDiskSpace = windowsUpdate.RecommendedHardDiskSpace,
                             RecommendedMemory = windowsUpdate.RecommendedMemory,
                             MaxDownloadSize = windowsUpdate.MaxDownloadSize,
                             MinDownloadSize = windowsUpdate.MinDownloadSize
                         },
                DeviceInformation = new WindowsUpdateDeviceInformationDTO
                                    {
                                        UpdateID = windowsUpdate.Identity.UpdateID,
                                        InstallStatus =
                                            windowsUpdate.IsInstalled ? WindowsUpdateInstallState.Installed : WindowsUpdateInstallState.NotInstalled,
                                        EulaAccepted = windowsUpdate.EulaAccepted,
                                        IsDownloaded = windowsUpdate.IsDownloaded,
                                    },
                Categories = new List<WindowsUpdateCategoryDTO>(),
                BundledUpdates = new List<WindowsUpdateDeviceDTO>()
            };

            // Each category is copied with MsrcSeverity set to None and DelayUpdatePerDay set to
            // null, whatever the update's own MsrcSeverity is.
            if (windowsUpdate != null && windowsUpdate.Categories?.Count > 0)
            {
                this.InventoryLogger.Info("Started filling WindowsUpdateCategoryDTO");
                foreach (ICategory category in windowsUpdate.Categories)
                {
                    this.InventoryLogger.Info("CategoryID is: " + category.CategoryID);

                    var cat = new WindowsUpdateCategoryDTO
                              {
                                  CategoryGUID = category.CategoryID,
                                  Name = category.Name,
                                  Description = category.Description,
                                  MsrcSeverity = WindowsUpdateSeverity.None,
                                  DelayUpdatePerDay = null
                              };
                    windowsUpdateDeviceDto.Categories.Add(cat);

                    this.InventoryLogger.Info("Added WindowsUpdateCategoryDTO");
                }
            }

            this.InventoryLogger.Info("End of mapping ForEach...");
            resultList.Add(windowsUpdateDeviceDto);
        }

        this.InventoryLogger.Info("Reached end of mapping method...");
        return resultList;
    }
}
