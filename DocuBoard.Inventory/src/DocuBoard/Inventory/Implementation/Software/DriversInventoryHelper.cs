/*
 * Collects the system drivers of the scanned machine over WMI and stores them on the shared
 * inventory record. CreateTaskResult creates a progress sub-entry under a parent result and keeps
 * it in TaskResult. InventoryData later updates that entry's message, gets the CIMV2 scope from
 * the scope helper and queries Win32_SystemDriver, with ConvertDriver mapping each returned object
 * to a driver DTO. If the token is set once the query returns, the step reports an error and
 * leaves the record's driver array untouched.
 */
using System;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Implementation.Software
{
    public class DriversInventoryHelper : InventoryHelperBase
    {
        /// <summary>
        /// Initializes the <see cref="DriversInventoryHelper"/> class.
        /// </summary>
        /// <param name="inventoryLogger">Implementation of <see cref="IInventoryLogger"/>.</param>
        /// <param name="bradefenLocalization">Wrapped bradefen function to localize texts.</param>
        /// <param name="imageService">Bradefen ImageService.</param>
        public DriversInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        public override async Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            // TaskResult stays null unless CreateTaskResult ran first, so the null-conditional
            // call lets the step run without progress reporting.
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16273", "Lade Treiber..."));

            // Any failure in getting or creating the scope is returned as an error before a query
            // is built. This call sits outside the try, so an exception here is not caught below.
            var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);

            if (scopeResult.IsError)
            {
                return Result<AssetManagementWMIInformationDTO>.AsError(scopeResult);
            }

            // ConvertDriver is handed to the searcher helper as the converter that turns a WMI
            // object into a driver DTO.
            var managementObjectHelper = new ManagementObjectSearcherHelper<AssetManagementDriverDTO>(scopeResult.Data,
                "SELECT * FROM Win32_SystemDriver", ConvertDriver);

            try
            {
                var driversResult = managementObjectHelper.Get(token);
                // ConvertDriver returns null once cancellation is requested. Checking again here
                // stops a partial or null-filled list from being stored on the record.
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }
                wmiInformation.AssetManagementDriverDTO = driversResult.ToArray();

                return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
            }
            catch (Exception e)
            {
                // Exceptions from the query or the conversion are logged and returned as an error
                // result rather than thrown to the caller.
                InventoryLogger.Error("Unhandled exception while 'GetDriversAsync'.", e);
                return Result<AssetManagementWMIInformationDTO>.FromException(e);
            }
        }

        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            // The sub-entry is kept in TaskResult so that InventoryData can update its message
            // later.
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16299", "Treiber"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.Driver, 2, false);
            return TaskResult;
        }

        /// <summary>
        /// Returns null when cancellation has been requested. Otherwise it copies the WMI
        /// properties by name, so Name becomes Caption and State becomes DriverState.
        /// </summary>
        private AssetManagementDriverDTO ConvertDriver(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            var driver = new AssetManagementDriverDTO
            {
                Caption = item.TryGetValue<string>("Name"),
                Description = item.TryGetValue<string>("Description"),
                CreationClassName = item.TryGetValue<string>("CreationClassName"),
                DriverState = item.TryGetValue<string>("State"),
                DisplayName = item.TryGetValue<string>("DisplayName"),
                StartMode = item.TryGetValue<string>("StartMode"),
                StartName = item.TryGetValue<string>("StartName"),
                Status = item.TryGetValue<string>("Status")
            };

            // InstallDate is read only when the WMI property holds a value, and the DTO keeps its
            // default otherwise.
            if (item["InstallDate"] != null)
            {
                driver.InstallDate = item.TryGetValue<DateTime?>("InstallDate");
            }

            return driver;
        }
    }
}
