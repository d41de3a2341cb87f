/*
 * Grid row for an application record. It shows the display name, publisher and version with the
 * software icon and keeps the source DTO.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.LicenseContainers.Entities
{
    public class LicenseContainerSoftwareGridItem : LicenseContainerBaseGridItem
    {
        public LicenseContainerSoftwareGridItem(AssetManagementApplicationDTO application)
            : base(application.DisplayName, application.Publisher, application.Version, ResourceLinks.Software)
        {
            Application = application;
        }

        public AssetManagementApplicationDTO Application { get; set; }
    }
}
