/*
 * Returns the message produced by a drive self-healing run.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.HardDriveCheck
{
	[DataContract]
	public class HardDriveSelfHealingOutput
	{
		[DataMember]
		public string Message { get; set; }
	}
}
