/*
 * Reports when the last backup ran, as a nullable time that stays null when unset.
 */
using System;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.MSBackupCheck
{
	[DataContract]
	public class MSBackupCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public DateTime? LastBackupExecution { get; set; }
	}
}
