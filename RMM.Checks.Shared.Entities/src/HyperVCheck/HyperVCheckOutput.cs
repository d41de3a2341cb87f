/*
 * Returns host CPU, memory and data store usage as percentages, plus per-machine memory usage. The
 * fields mirror the input's limit configurations, so each value has a matching limit.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.HyperVCheck
{
	[DataContract]
	public class HyperVCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public decimal CPUUsagePercent { get; set; }

		[DataMember]
		public decimal MemoryUsagePercent { get; set; }

		[DataMember]
		public decimal DataStoreUsagePercent { get; set; }

		[DataMember]
		public List<HyperVCheckMachineOutput> MachineOutputs { get; set; }
	}

	[DataContract]
	public class HyperVCheckMachineOutput
	{
		[DataMember]
		public string MachineName { get; set; }

		[DataMember]
		public decimal MemoryUsagePercent { get; set; }
	}
}
