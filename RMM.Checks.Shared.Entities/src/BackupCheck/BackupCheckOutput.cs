/*
 * Reports a backup job's last result code and its last and next run times, each nullable so an
 * absent value stays null.
 */
using System;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.BackupCheck
{
	[DataContract]
	public class BackupCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public int? LastResult { get; set; }

		[DataMember]
		public DateTime? LastExecution { get; set; }

		[DataMember]
		public DateTime? NextExecution { get; set; }
	}
}
