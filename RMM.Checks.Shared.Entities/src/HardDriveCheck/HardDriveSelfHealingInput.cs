/*
 * Holds a single drive self-healing option: whether temp files are deleted.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.HardDriveCheck
{
	[DataContract]
	public class HardDriveSelfHealingInput
	{
		[DataMember]
		public bool DeleteTempFiles { get; set; }
	}
}
