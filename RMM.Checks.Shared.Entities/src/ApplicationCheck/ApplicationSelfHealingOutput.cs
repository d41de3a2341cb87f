/*
 * Returns the message produced by an application self-healing run.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.ApplicationCheck
{
	[DataContract]
	public class ApplicationSelfHealingOutput
	{
		[DataMember]
		public string Message { get; set; }
	}
}
