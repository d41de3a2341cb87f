/*
 * Grid row for an operating-system record. It shows the reported OS name, publisher and version
 * with the Windows icon and keeps the source DTO.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.LicenseContainers.Entities
{
    public class LicenseContainerOSGridItem : LicenseContainerBaseGridItem
    {
        public LicenseContainerOSGridItem(AssetManagementOSDTO operationSystem)
            : base(operationSystem.ReportedOS, operationSystem.Publisher, operationSystem.Version, ResourceLinks.Windows)
        {
            OperationSystem = operationSystem;
        }

        public AssetManagementOSDTO OperationSystem { get; set; }
    }
}
