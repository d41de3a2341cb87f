using System;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace Bradefen.Interfaces.Dalrotia {
	public class AssetManagementDalrotiaDeviceInformationDTO {
		public int EmailsDetected { get; set; }

		public int EmailsReceived { get; set; }

		public int EmailsScanned { get; set; }

		public int EmailsSent { get; set; }

		public int EmailsSuspicious { get; set; }

		public int FilesDetected { get; set; }

		public int FilesInQuarantine { get; set; }

		public int FilesRemoved { get; set; }

		public int FilesRenamed { get; set; }

		public int FilesRepaired { get; set; }

		public int FilesScanned { get; set; }

		public int FilesSuspicious { get; set; }

		public int FilesUpdated { get; set; }

		public int FoldersScanned { get; set; }

		public string InstallPath { get; set; }

		public string LastDetectionGuard { get; set; }

		public string LastDetectionMailGuard { get; set; }

		public string LastDetectionScanner { get; set; }

		public string LastDetectionWebGuard { get; set; }

		public string LastFileDetected { get; set; }

		public string LastFileScanned { get; set; }

		public string LastUrlDetected { get; set; }

		public string LastUrlScanned { get; set; }

		public DateTime LicenseExpiration { get; set; }

		public string LicenseKeyFileHash { get; set; }

		public int NumberWarnings { get; set; }

		public int ObjectsScanned { get; set; }

		public DalrotiaProductVersionEnum ProductID { get; set; }

		public string ProductVersion { get; set; }

		public DateTime ScanDate { get; set; }

		public string ScanDuration { get; set; }

		public int SizeOfDownloadedItems { get; set; }

		public int URLsBlocked { get; set; }

		public int URLsDetected { get; set; }

		public int URLsIgnored { get; set; }

		public int URLsScanned { get; set; }

		public DateTime UpdateDate { get; set; }

		public string UpdateDuration { get; set; }

		public bool UpdateRequired { get; set; }

		public bool UpdateSuccessful { get; set; }
	}
}
