using System;

namespace Bradefen.Data.WebServices.DocuBoard.Misc {
	public class AssetManagementBatteryInfoDTO {
		public int? Availability { get; set; }

		public enum BatteryAvailaibilities { Other = 1, Unknown = 2, Running = 3 }

		public int? BatteryRechargeTime { get; set; }

		public int? BatteryStatus { get; set; }

		public enum BatteryStatuses { Other = 1, Unknown = 2 }

		public string Caption { get; set; }

		public enum Chemistries { Other = 1, Unknown = 2 }

		public int? Chemistry { get; set; }

		public int? ConfigManagerErrorCode { get; set; }

		public bool? ConfigManagerUserConfig { get; set; }

		public string CreationClassName { get; set; }

		public string Description { get; set; }

		public int? DesignCapacity { get; set; }

		public long? DesignVoltage { get; set; }

		public string DeviceID { get; set; }

		public bool? ErrorCleared { get; set; }

		public string ErrorDescription { get; set; }

		public int? EstimatedChargeRemaining { get; set; }

		public int? EstimatedRunTime { get; set; }

		public int? ExpectedBatteryLife { get; set; }

		public int? ExpectedLife { get; set; }

		public int? FullChargeCapacity { get; set; }

		public DateTime? InstallDate { get; set; }

		public int? LastErrorCode { get; set; }

		public int? MaxRechargeTime { get; set; }

		public string Name { get; set; }

		public string PNPDeviceID { get; set; }

		public int? PowerManagementCapabilities { get; set; }

		public bool? PowerManagementSupported { get; set; }

		public string SmartBatteryVersion { get; set; }

		public string Status { get; set; }

		public int? StatusInfo { get; set; }

		public string SystemCreationClassName { get; set; }

		public string SystemName { get; set; }

		public int? TimeOnBattery { get; set; }

		public int? TimeToFullCharge { get; set; }
	}
}
