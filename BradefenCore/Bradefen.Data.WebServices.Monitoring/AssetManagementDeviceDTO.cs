using System;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities.Sales;
using TaldaLia.Bradefen.WebServices.Messages;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementDeviceDTO : global::TaldaLia.Bradefen.WebServices.Entities.BaseDTO {
		public AssetManagementAuditStatusType AuditStatus { get; set; }

		public AssetManagementBBCStatusType BbcStatus { get; set; }

		public AssetManagementBitlockerEncryptionMethod? BitlockerEncryption { get; set; }

		public string BitlockerPassword { get; set; }

		public DateTime BootTime { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string DNSHostName { get; set; }

		public string Description { get; set; }

		public string DeviceClass { get; set; }

		public Guid? DeviceGuid { get; set; }

		public int DeviceId { get; set; }

		public DateTime? DeviceRestartDateTime { get; set; }

		public string Domain { get; set; }

		public object DomainName { get; set; }


		public bool IsOnline { get; set; }

		public bool? IsSystemCralwerInstalled { get; set; }

		public DateTime LastActionDate { get; set; }

		public DateTime? LastBoot { get; set; }

		public DateTime LastContact { get; set; }

		public DateTime LastUpdate { get; set; }

		public object LoggedInUserDomainName { get; set; }

		public object LoggedInUserName { get; set; }

		public string LongName { get; set; }

		public string Manufacturer { get; set; }

		public string Model { get; set; }

		public object Name { get; set; }

		public AssetManagementOperatingSystemType OperatingSystemType { get; set; }

		public int? PowerState { get; set; }

		public int? PowerSupplyState { get; set; }

		public string PublicIpAddress { get; set; }

		public string SerialNumber { get; set; }

		public string ShortName { get; set; }

		public AssetManagementNodeStatusType Status { get; set; }

		public object SystemCrawlerVersion { get; set; }

		public string SystemProductName { get; set; }

		public string SystemSKUNumber { get; set; }

		public string SystemType { get; set; }

		public string TeamviewerClientId { get; set; }

		public int? ThermalState { get; set; }

		public AssetManagementTicketStatusType TicketStatus { get; set; }

		public string TotalPhysicalMemory { get; set; }

		public string UserName { get; set; }

		public string VendorName { get; set; }

		public bool HasTpmModule { get; set; }

		public string TpmVersion { get; set; }

		public bool RebootPending { get; set; }
	}
}
