/*
 * Sets the path, the check mode, and warning and error thresholds in bytes, kept as long so sizes
 * above 2 GB fit.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.FileSizeCheck
{
	[DataContract]
	public class FileSizeCheckInput
	{
		[DataMember]
		public FileSizeCheckMode CheckMode { get; set; }

		[DataMember]
		public string Path { get; set; }

		[DataMember]
		public long BytesWarning { get; set; }

		[DataMember]
		public long BytesError { get; set; }
	}
}
