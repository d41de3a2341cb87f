/*
 * Carries the settings of an antivirus check as a data contract. Only members marked DataMember
 * are serialized. The nullable flags and LastExecution let a sender leave a value unset, which is
 * kept apart from false.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.Antivirus
{
	[DataContract]
	public class AntivirusCheckInput
	{
		[DataMember]
		public bool? IgnoreWinDefender { get; set; }

		[DataMember]
		public bool? IgnoreThreatsFound { get; set; }

		[DataMember]
		public bool? ThreatFoundMeansWarning { get; set; }

		[DataMember]
		public DateTime? LastExecution { get; set; }

		/// <summary>
		/// A list that is not sent deserializes as null, not as an empty list.
		/// </summary>
		[DataMember]
		public List<string> AvSensorList { get; set; }

		[DataMember]
		public bool AcceptManageableAvOnly { get; set; }

		[DataMember]
		public bool HasGDataPolicy { get; set; }

		[DataMember]
		public bool GDataCheckSignatureViaSecurityCenterOnClients { get; set; }
	}
}
