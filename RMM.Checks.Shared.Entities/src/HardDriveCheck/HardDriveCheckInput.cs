/*
 * Configures a drive space check for one drive letter or for all drives found. It sets global
 * warning and error limits and a list of limit pairs keyed by minimum drive size, plus a minimum
 * drive size and excluded letters.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.HardDriveCheck
{
	[DataContract]
	public class HardDriveCheckInput
	{
		[DataMember]
		public string HardDriveLetter { get; set; }

		[DataMember]
		public HardDriveLimitConfiguration WarningLimit { get; set; }

		[DataMember]
		public HardDriveLimitConfiguration ErrorLimit { get; set; }

		[DataMember]
		public bool? ScanAllFoundDrives { get; set; }

		/// <summary>
		/// Each entry carries its own warning and error limits next to the MinSize it applies from.
		/// </summary>
		[DataMember]
		public List<HardDriveMinSizeLimitConfigurations> SizeDependentLimitConfigurations { get; set; }

		[DataMember]
		public decimal? MinDriveSize { get; set; }

		/// <summary>
		/// A single string rather than a list, so several excluded letters share one value.
		/// </summary>
		[DataMember]
		public string ExcludedHardDriveLetters { get; set; }
	}

	[DataContract]
	public class HardDriveLimitConfiguration
	{
		[DataMember]
		public decimal Limit { get; set; }

		[DataMember]
		public bool LimitIsFixed { get; set; }
	}

	[DataContract]
	public class HardDriveMinSizeLimitConfigurations
	{
		[DataMember]
		public decimal MinSize { get; set; }

		[DataMember]
		public HardDriveLimitConfiguration ErrorLimit { get; set; }

		[DataMember]
		public HardDriveLimitConfiguration WarningLimit { get; set; }
	}
}
