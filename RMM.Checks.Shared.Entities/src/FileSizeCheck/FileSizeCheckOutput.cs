/*
 * Reports the measured size in bytes as a decimal, alongside the shared output fields.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.FileSizeCheck
{
	[DataContract]
	public class FileSizeCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public decimal ActualBytes { get; set; }
	}
}
