using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Interfaces.RMMMonitoring.RMMAgent;
using TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy;

namespace TaldaLia.Bradefen.WebServices.Connections
{
    /// <summary>
    /// The printer counter, handling instructions and RMM agent task calls.
    /// </summary>
    public partial interface IBradefenRestService
    {
        Task<Response<PrinterCounterModelDTO>> PrinterCounterModelFilterUrl(Request<PrinterCounterModelFilter> request);
        Task<Response<PrinterCounterModelDTO>> PrinterCounterModelEdit(Request<List<PrinterCounterModelDTO>> request);
        Task<Response<int>> DeletePrinterCounterModelFilterUrl(Request<PrinterCounterModelFilter> request);
        Task<Response<PrinterCounterModelConfigurationDTO>> PrinterCounterModelConfigurationFilterUrl(Request<PrinterCounterModelConfigurationFilter> request);
        Task<Response<PrinterCounterModelConfigurationDTO>> PrinterCounterModelConfigurationEdit(Request<List<PrinterCounterModelConfigurationDTO>> request);
        Task<Response<int>> DeletePrinterCounterModelConfigurationFilterUrl(Request<PrinterCounterModelConfigurationFilter> request);
        Task<Response<PrinterCounterAgentConfigurationDTO>> PrinterCounterAgentConfigurationUrl(Request<PrinterCounterAgentConfigurationFilter> request);
        Task<Response<PrinterCounterAgentConfigurationDTO>> PrinterCounterAgentConfigurationEdit(Request<List<PrinterCounterAgentConfigurationDTO>> request);
        Task<Response<int>> DeletePrinterCounterAgentConfigurationUrl(Request<PrinterCounterAgentConfigurationFilter> request);
        Task<Response<AssetManagementHandlingInstructionsDTO>> AssetManagementHandlingInstructions(Request<HandlingInstructionsFilter> request);
        Task<Response<AssetManagementHandlingInstructionsDTO>> AssetManagementHandlingInstructionsEdit(Request<List<AssetManagementHandlingInstructionsDTO>> request);
        Task<Response> DeleteAssetManagementHandlingInstructions(Request<HandlingInstructionsFilter> request);
        Task<Response<byte[]>> AssetManagementHandlingInstructionsDocumentDownload(Request<int> request);
        Task<Response> SetHandlingInstructionsDocuments(Request<SetHandlingInstructionsDocumentsRequest> request);
        Task<Response> FastInventory(Request<RMMAgentTasksFilter> request);
    }
}
