/*
 * Records one trace route hop: its number, IP address, host name with aliases, and elapsed time in
 * milliseconds.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PingCheck
{
	[DataContract]
	public class TraceRouteInformation
	{
		[DataMember]
		public int HopNumber { get; set; }

		[DataMember]
		public string IpAddress { get; set; }

		[DataMember]
		public string Hostname { get; set; }

		[DataMember]
		public long ElapsedMilliseconds { get; set; }

		[DataMember]
		public string[] Aliases { get; set; }
	}
}
