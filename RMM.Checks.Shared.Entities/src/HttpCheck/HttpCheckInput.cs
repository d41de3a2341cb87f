/*
 * Gives the URL to request and the timeout in whole seconds.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.HttpCheck
{
	[DataContract]
	public class HttpCheckInput
	{
		[DataMember]
		public string Url { get; set; }

		[DataMember]
		public int TimeoutSeconds { get; set; }
	}
}
