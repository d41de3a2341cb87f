/*
 * Pairs processor and memory thresholds, each a warning and an error percentage held as float in
 * one shared configuration type.
 */
using RMM.Checks.Shared.Entities.ApplicationCheck;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PerformanceCheck
{
	[DataContract]
	public class PerformanceCheckInput
	{
		/// <summary>
		/// Either configuration arrives as null when it is not sent.
		/// </summary>
		[DataMember]
		public PerformanceCheckConfiguration ProcessorCheckConfiguration { get; set; }

		[DataMember]
		public PerformanceCheckConfiguration MemoryCheckConfiguration { get; set; }
	}

	[DataContract]
	public class PerformanceCheckConfiguration
	{
		[DataMember]
		public float WarningPercent { get; set; }

		[DataMember]
		public float ErrorPercent { get; set; }
	}
}
