/*
 * Reports how many failed logins were counted, as an int.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.LoginFailedCheck
{
	[DataContract]
	public class LoginFailedCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public int FailedLogins { get; set; }
	}
}
