using System.Collections.Generic;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace DocuBoard.DataObjects.Entities.Inventory
{
    /// <summary>
    /// What an antivirus inventory of one device found: the Dalrotia licence hashes, its
    /// configuration and the installed antivirus products.
    /// </summary>
    public class AntivirusInventoryData
    {
        public AssetManagementDalrotiaDeviceInformationDTO DalrotiaLicenseHash { get; set; }

        public AssetManagementDalrotiaConfigurationDTO DalrotiaConfiguration { get; set; }

        public List<AssetManagementAntivirusProductDTO> AntivirusProducts { get; set; }
    }
}
