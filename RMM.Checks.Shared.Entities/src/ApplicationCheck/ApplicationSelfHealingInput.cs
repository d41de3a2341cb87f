/*
 * Carries self-healing options for an application: a flag and a list of processes to restart, plus
 * a flag, path and arguments for starting it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.ApplicationCheck
{
	[DataContract]
	public class ApplicationSelfHealingInput
	{
		[DataMember]
		public bool RestartRunningApplications { get; set; }

		/// <summary>
		/// Each entry pairs a process id with a command line, the same two fields that
		/// ApplicationCheckResult reports.
		/// </summary>
		[DataMember]
		public List<ApplicationRestartParameter> ApplicationRestartParameters { get; set; }

		[DataMember]
		public bool StartApplicationIfNotRunning { get; set; }

		[DataMember]
		public string StartApplicationPath { get; set; }

		[DataMember]
		public string StartApplicationArguments { get; set; }
	}

	[DataContract]
	public class ApplicationRestartParameter
	{
		[DataMember]
		public string CommandLine { get; set; }

		[DataMember]
		public int ProcessId { get; set; }
	}
}
