/*
 * Describes an application check: the application name, warning and error memory limits that share
 * one limit shape, and whether the application not running counts as an error.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.ApplicationCheck
{
	[DataContract]
	public class ApplicationCheckInput
	{
		[DataMember]
		public string ApplicationName { get; set; }

		/// <summary>
		/// Either limit object arrives as null when it is not sent.
		/// </summary>
		[DataMember]
		public ApplicationRamLimitConfiguration RamLimitWarning { get; set; }

		[DataMember]
		public ApplicationRamLimitConfiguration RamLimitError { get; set; }

		[DataMember]
		public bool ErrorIfNotRunning { get; set; }
	}

	[DataContract]
	public class ApplicationRamLimitConfiguration
	{
		[DataMember]
		public decimal Limit { get; set; }

		[DataMember]
		public bool LimitIsFixed { get; set; }
	}
}
