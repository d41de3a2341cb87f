/*
 * Configures a backup check. It holds the job id and SQL connection fields, a BackupCheckType
 * selector, and one optional nested configuration per backend: Arcserve, RMM backup and Veeam
 * PowerShell.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.BackupCheck
{
	[DataContract]
	public class BackupCheckInput
	{
		[DataMember]
		public string JobGuid { get; set; }

		[DataMember]
		public bool UseIntegratedSecurity { get; set; }

		[DataMember]
		public string SqlUsername { get; set; }

		/// <summary>
		/// Travels as a plain string inside the serialized contract, like every other string
		/// member.
		/// </summary>
		[DataMember]
		public string SqlPassword { get; set; }

		[DataMember]
		public BackupCheckType BackupCheckType { get; set; }

		[DataMember]
		public ArcserveBackupCheckInput ArcserveConfiguration { get; set; }

		[DataMember]
		public RmmBackupCheckInput RmmBackupConfiguration { get; set; }

		[DataMember]
		public VeeamPSCheckInput VeeamPSConfiguration { get; set; }
	}

	[DataContract]
	public class RmmBackupCheckInput
	{
		[DataMember]
		public string ProtectedItemGuid { get; set; }

		[DataMember]
		public bool ConsiderScheduleSettings { get; set; }

		[DataMember]
		public bool ErrorOnNotYetExecuted { get; set; }

		/// <summary>
		/// An int, so a value that is not sent arrives as zero rather than null.
		/// </summary>
		[DataMember]
		public int CheckHistoryRetroactiveInDays { get; set; }
	}

	[DataContract]
	public class ArcserveBackupCheckInput
	{
		[DataMember]
		public string SQLServer { get; set; }

		[DataMember]
		public string Database { get; set; }

		[DataMember]
		public int JobId { get; set; }
	}

	[DataContract]
	public class VeeamPSCheckInput
	{
		/// <summary>
		/// JobNames is read together with this flag, so both belong in the same configuration.
		/// </summary>
		[DataMember]
		public bool JobListAsWhitelist { get; set; }

		[DataMember]
		public List<string> JobNames { get; set; }
	}
}
