using System.Collections.Generic;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace DocuBoard.DataObjects.Entities.Inventory
{
    /// <summary>
    /// What one antivirus inventory of a device gathered: the Dalrotia licence data, its
    /// configuration and scheduler profiles, and the antivirus products the security center names.
    /// </summary>
    public class AntivirusInventoryData
    {
        public AssetManagementDalrotiaDeviceInformationDTO DalrotiaLicenseHash { get; set; }

        public AssetManagementDalrotiaConfigurationDTO DalrotiaConfiguration { get; set; }

        public List<AssetManagementDalrotiaSchedulerProfileDTO> DalrotiaSchedulerProfiles { get; set; }

        public List<AssetManagementAntivirusProductDTO> AntivirusProducts { get; set; }
    }
}
