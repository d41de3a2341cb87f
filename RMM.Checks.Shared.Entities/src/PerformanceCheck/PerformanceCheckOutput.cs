/*
 * Returns processor and memory results, each a float percentage with its own message, next to the
 * shared check output fields.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PerformanceCheck
{
	[DataContract]
	public class PerformanceCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public PerformanceCheckResult ProcessorResult { get; set; }

		[DataMember]
		public PerformanceCheckResult MemoryResult { get; set; }
	}

	[DataContract]
	public class PerformanceCheckResult
	{
		[DataMember]
		public float PercentResult { get; set; }

		[DataMember]
		public string Message { get; set; }
	}
}
