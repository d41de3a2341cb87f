/*
 * Sets the last run time and the warning and error counts for failed logins.
 */
using System;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.LoginFailedCheck
{
	[DataContract]
	public class LoginFailedCheckInput
	{
		[DataMember]
		public DateTime LastExecution { get; set; }

		[DataMember]
		public int Warning { get; set; }

		[DataMember]
		public int Error { get; set; }
	}
}
