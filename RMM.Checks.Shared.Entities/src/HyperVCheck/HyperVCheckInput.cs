/*
 * Configures a Hyper-V host check. It holds the host name and credentials, host-wide CPU, memory
 * and data store limits, and per-machine memory limits by machine name, all using one
 * warning-and-error limit pair.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.HyperVCheck
{
	[DataContract]
	public class HyperVCheckInput
	{
		[DataMember]
		public string Hostname { get; set; }

		[DataMember]
		public string Username { get; set; }

		/// <summary>
		/// A plain string in the contract, serialized like the other members.
		/// </summary>
		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public List<HyperVCheckMachineConfiguration> MachineConfigurations { get; set; }

		[DataMember]
		public HyperVCheckLimitConfiguration CPULimitConfiguration { get; set; }

		[DataMember]
		public HyperVCheckLimitConfiguration MemoryLimitConfiguration { get; set; }

		[DataMember]
		public HyperVCheckLimitConfiguration DataStoreLimitConfiguration { get; set; }
	}

	[DataContract]
	public class HyperVCheckMachineConfiguration
	{
		[DataMember]
		public string MachineName { get; set; }

		[DataMember]
		public HyperVCheckLimitConfiguration MemoryLimitConfiguration { get; set; }
	}

	/// <summary>
	/// The warning and error values sit side by side, and the type itself does not enforce their
	/// order.
	/// </summary>
	[DataContract]
	public class HyperVCheckLimitConfiguration
	{
		[DataMember]
		public decimal LimitWarning { get; set; }

		[DataMember]
		public decimal LimitError { get; set; }
	}
}
