using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Interfaces;

namespace DocuBoard.Inventory.Implementation
{
    /// <summary>
    /// Base of the WMI inventory steps: each step fills its part of the device's
    /// AssetManagementWMIInformationDTO and reports its progress on its own task result.
    /// </summary>
    public abstract class InventoryHelperBase
    {
        /// <summary>
        /// WMI namespaces below root that the steps open.
        /// </summary>
        protected const string Cimv2 = "CIMV2";
        protected const string Cimv2SecurityMicrosoftVolumeEncryption = @"CIMV2\Security\MicrosoftVolumeEncryption";

        protected InventoryHelperBase(IInventoryLogger inventoryLogger, IBradefenLocalization bradefenLocalization, IImageService imageService)
        {
            InventoryLogger = inventoryLogger;
            BradefenLocalization = bradefenLocalization;
            ImageService = imageService;
        }

        protected IInventoryLogger InventoryLogger { get; }

        protected IBradefenLocalization BradefenLocalization { get; }

        protected IImageService ImageService { get; }

        /// <summary>
        /// Set by <see cref="CreateTaskResult"/>; null until then, so the steps update it with ?.
        /// </summary>
        public IVariableWizardTaskResult TaskResult { get; protected set; }

        /// <summary>
        /// Reads this step's data from the machine of <paramref name="scopeHelper"/> into
        /// <paramref name="wmiInformation"/> and returns it.
        /// </summary>
        public abstract Task<Result<AssetManagementWMIInformationDTO>> InventoryData(ManagementScopeHelper scopeHelper, AssetManagementWMIInformationDTO wmiInformation, CancellationToken token);

        /// <summary>
        /// Creates this step's sub result below <paramref name="parentResult"/> and keeps it as
        /// <see cref="TaskResult"/>.
        /// </summary>
        public abstract IVariableWizardTaskResult CreateTaskResult(IVariableWizardTaskResult parentResult);
    }
}
