/*
 * Reports the count of available updates alongside the shared output fields.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PatchesCheck
{
	[DataContract]
	public class PatchesCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public int AvailableUpdates { get; set; }
	}
}
