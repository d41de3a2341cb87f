using System;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Firewall;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementWMIInformationDTO {
		public object AntivirusProducts { get; set; }

		public global::System.Collections.Generic.List<AntivirusThreatDTO> AntivirusThreats { get; set; }

		public AssetManagementApplicationDTO[] AssetManagementApplicationDTO { get; set; }

		public AssetManagementDeviceDTO[] AssetManagementDeviceDTO { get; set; }

		public global::System.Collections.Generic.List<AssetManagementDeviceEventLogTypeDTO> AssetManagementDeviceEventLogTypeDtos { get; set; }

		public object AssetManagementDriverDTO { get; set; }

		public AssetManagementLogicalDeviceDTO[] AssetManagementLogicalDeviceDTO { get; set; }

		public object AssetManagementMappedDriveDTO { get; set; }

		public AssetManagementMemoryArrayDTO[] AssetManagementMemoryArrayDTO { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementMemoryDTO> AssetManagementMemoryDTO { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementMonitorDTO> AssetManagementMonitorDTO { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementMotherboardDTO> AssetManagementMotherboardDTO { get; set; }

		public AssetManagementNetworkAdapterDTO[] AssetManagementNetworkAdapterDTO { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementOSDTO> AssetManagementOSDTO { get; set; }

		public AssetManagementOSFeatureDTO[] AssetManagementOSFeatureDTO { get; set; }

		public global::System.Collections.Generic.List<global::TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementPatchDTO> AssetManagementPatchDTO { get; set; }

		public AssetManagementPhysicalDriveDTO[] AssetManagementPhysicalDriveDTO { get; set; }

		public AssetManagementPhysicalMemoryLocationDTO[] AssetManagementPhysicalMemoryLocation { get; set; }

		public AssetManagementPortDTO[] AssetManagementPortDTO { get; set; }

		public AssetManagementPrinterDTO[] AssetManagementPrinterDTO { get; set; }

		public global::System.Collections.Generic.IList<AssetManagementProcessorDTO> AssetManagementProcessorDTO { get; set; }

		public object AssetManagementRAIDControllerDTO { get; set; }

		public object AssetManagementServiceDTO { get; set; }

		public object AssetManagementUSBDeviceDTO { get; set; }

		public object AssetManagementVideoControllerDTO { get; set; }

		public global::System.Collections.Generic.List<AssetManagementBatteryInfoDTO> Batteries { get; set; }

		public object ComputerName { get; set; }

		public object DalrotiaConfiguration { get; set; }

		public object DalrotiaLicenseHash { get; set; }

		public object DalrotiaSchedulerProfiles { get; set; }

		public string Description { get; set; }

		public object DomainName { get; set; }

		public global::System.Collections.Generic.List<AssetManagementFirewallStatusDTO> FirewallStatus { get; set; }

		public object LoggedInUserDomainName { get; set; }

		public object LoggedInUserName { get; set; }

		public global::System.Collections.Generic.List<string> OSName { get; set; }

		public DateTime? OSStartTime { get; set; }

		public global::System.Collections.Generic.List<WindowsUpdateDeviceDTO> WindowsUpdates { get; set; }
	}
}
