/*
 * Holds application check results as a list with one entry per process. Each entry carries its RAM
 * usage, command line and process id, and whether that usage exceeded the limit.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.ApplicationCheck
{
	[DataContract]
	public class ApplicationCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public List<ApplicationCheckResult> ApplicationCheckResults { get; set; }
	}

	[DataContract]
	public class ApplicationCheckResult
	{
		[DataMember]
		public long RamUsage { get; set; }

		[DataMember]
		public string ProcessCommandLine { get; set; }

		[DataMember]
		public int ProcessId { get; set; }

		[DataMember]
		public bool RamUsageExceedsLimit { get; set; }
	}
}
