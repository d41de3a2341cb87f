/*
 * Reads the installed printers from WMI into the shared WMI information object. InventoryData gets
 * the CIMV2 scope, converts each Win32_Printer object with ConvertPrinter and stores the resulting
 * array. It reports progress on the sub-result that CreateTaskResult sets up. When the query
 * throws, the state of the print spooler service decides the error: a spooler that is not running
 * yields a fixed message, and any other failure returns the exception itself.
 */
namespace DocuBoard.Inventory.Implementation.Hardware
{
    using DocuBoard.Common.Helper;
    using DocuBoard.Contracts.Images;
    using DocuBoard.Contracts.VariableWizard;
    using DocuBoard.Inventory.Common;
    using DocuBoard.Inventory.Interfaces;
    using Bradefen.Data.WebServices.Monitoring;
    using System;
    using System.Linq;
    using System.Management;
    using System.ServiceProcess;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Inventory for GetPrintersAsync
    /// </summary>
    public class PrinterInventoryHelper : InventoryHelperBase
    {
        public PrinterInventoryHelper(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
            : base(inventoryLogger, bradefenLocalization, imageService)
        {
        }

        public async override Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token)
        {
            TaskResult?.UpdateWorkingMessage(BradefenLocalization.GetLocalizedString("16280", "Lade Drucker..."));

            var scopeResult = await scopeHelper.GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2).ConfigureAwait(false);
            if (scopeResult.IsError)
            {
                // The scope lookup's error is passed through unchanged in this method's result
                // type.
                return Result<AssetManagementWMIInformationDTO>.AsError(scopeResult);
            }

            var inventoryHelper = new ManagementObjectSearcherHelper<AssetManagementPrinterDTO>(scopeResult.Data, "SELECT * FROM Win32_Printer", ConvertPrinter);

            try
            {
                var queryInformation = inventoryHelper.Get(token);

                // Checked after the query, so a cancelled run ends with the cancel message and the
                // collected printers are not stored.
                if (token.IsCancellationRequested)
                {
                    return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.GetLocalizedString("16492", "Vorgang durch Benutzer abgebrochen"));
                }

                wmiInformation.AssetManagementPrinterDTO = queryInformation.ToArray();

                // Success is wrapped explicitly with AsSuccess, where the drive helpers return the
                // DTO directly.
                return Result<AssetManagementWMIInformationDTO>.AsSuccess(wmiInformation);
            }
            catch (Exception exception)
            {
                // ServiceController created with only a service name addresses the Spooler service
                // on the local computer.
                var spoolerService = new ServiceController("Spooler");
                if (spoolerService.Status != ServiceControllerStatus.Running)
                {
                    InventoryLogger.Error("Unhandled exception while 'GetPrintersAsync', Spooler service not running.");
                    // This path returns a fixed German string rather than a localized one, and the
                    // exception itself is not logged.
                    return Result<AssetManagementWMIInformationDTO>.AsError("Der Spooler Dienst (Druckerwarteschlange) ist nicht aktiv.");
                }

                // Any other failure while the spooler is running is logged with its exception and
                // returned as an exception result.
                InventoryLogger.Error("Unhandled exception while 'GetPrintersAsync'.", exception);
                return Result<AssetManagementWMIInformationDTO>.FromException(exception);
            }
        }

        /// <summary>
        /// Maps one Win32_Printer object, renaming PortName to Port. Numeric codes such as
        /// Attributes, PrinterState and PrinterStatus stay raw nullable ints, and Queued and
        /// SpoolEnabled stay nullable bools. Returns null once cancellation is requested.
        /// </summary>
        private AssetManagementPrinterDTO ConvertPrinter(ManagementBaseObject item, CancellationToken token)
        {
            if (token.IsCancellationRequested)
            {
                return null;
            }

            var printer = new AssetManagementPrinterDTO
            {
                Name = item.TryGetValue<string>("Name"),
                Port = item.TryGetValue<string>("PortName"),
                Attributes = item.TryGetValue<int?>("Attributes"),
                CurrentPaperType = item.TryGetValue<string>("CurrentPaperType"),
                DeviceID = item.TryGetValue<string>("DeviceID"),
                DriverName = item.TryGetValue<string>("DriverName"),
                InstallDate = item.TryGetValue<DateTime?>("InstallDate"),
                JobCountSinceLastReset = item.TryGetValue<int?>("JobCountSinceLastReset"),
                PrinterState = item.TryGetValue<int?>("PrinterState"),
                PrinterStatus = item.TryGetValue<int?>("PrinterStatus"),
                PrintProcessor = item.TryGetValue<string>("PrintProcessor"),
                Queued = item.TryGetValue<bool?>("Queued"),
                ShareName = item.TryGetValue<string>("ShareName"),
                SpoolEnabled = item.TryGetValue<bool?>("SpoolEnabled"),
                StatusInfo = item.TryGetValue<int?>("StatusInfo"),
                Status = item.TryGetValue<string>("Status")
            };

            return printer;
        }

        public override IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult)
        {
            // The sub-result stored in TaskResult is the one InventoryData updates with "Lade
            // Drucker...".
            TaskResult = parentResult.CreateSubResult(BradefenLocalization.GetLocalizedString("16306", "Drucker"), BradefenLocalization.GetLocalizedString("16267", "Warte auf Beginn..."), false, ImageService.PrinterColor, 1);

            return TaskResult;
        }
    }
}
