using System.Collections.Generic;
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementWMIInformationDTO {
		public object AntivirusProducts { get; set; }

		public List<AntivirusThreatDTO> AntivirusThreats { get; set; }

		public AssetManagementApplicationDTO[] AssetManagementApplicationDTO { get; set; }

		public object AssetManagementDeviceDTO { get; set; }

		public List<AssetManagementDeviceEventLogTypeDTO> AssetManagementDeviceEventLogTypeDtos { get; set; }

		public object AssetManagementDriverDTO { get; set; }

		public AssetManagementLogicalDeviceDTO[] AssetManagementLogicalDeviceDTO { get; set; }

		public object AssetManagementMappedDriveDTO { get; set; }

		public AssetManagementMemoryArrayDTO[] AssetManagementMemoryArrayDTO { get; set; }

		public AssetManagementMemoryDTO[] AssetManagementMemoryDTO { get; set; }

		public AssetManagementMonitorDTO[] AssetManagementMonitorDTO { get; set; }

		public IList<AssetManagementMotherboardDTO> AssetManagementMotherboardDTO { get; set; }

		public object AssetManagementNetworkAdapterDTO { get; set; }

		public AssetManagementOSDTO[] AssetManagementOSDTO { get; set; }

		public AssetManagementOSFeatureDTO[] AssetManagementOSFeatureDTO { get; set; }

		public object AssetManagementPatchDTO { get; set; }

		public AssetManagementPhysicalDriveDTO[] AssetManagementPhysicalDriveDTO { get; set; }

		public AssetManagementPhysicalMemoryLocationDTO[] AssetManagementPhysicalMemoryLocation { get; set; }

		public AssetManagementPortDTO[] AssetManagementPortDTO { get; set; }

		public object AssetManagementPrinterDTO { get; set; }

		public object AssetManagementProcessorDTO { get; set; }

		public object AssetManagementRAIDControllerDTO { get; set; }

		public object AssetManagementServiceDTO { get; set; }

		public object AssetManagementUSBDeviceDTO { get; set; }

		public object AssetManagementVideoControllerDTO { get; set; }

		public List<AssetManagementBatteryInfoDTO> Batteries { get; set; }

		public object DalrotiaConfiguration { get; set; }

		public object DalrotiaLicenseHash { get; set; }

		public object DalrotiaSchedulerProfiles { get; set; }

		public List<object> FirewallStatus { get; set; }

		public List<WindowsUpdateDeviceDTO> WindowsUpdates { get; set; }
	}
}
