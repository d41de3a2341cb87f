/*
 * Defines the result of an antivirus check: the shared check output plus the antivirus name and a
 * list of threat records, each its own data contract so it serializes inside the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.Antivirus
{
	[DataContract]
	public class AntivirusCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public string Antivirus { get; set; }

		[DataMember]
		public List<AntivirusCheckThreatResult> ThreatResults { get; set; }
	}

	[DataContract]
	public class AntivirusCheckThreatResult
	{
		[DataMember]
		public string ThreatName { get; set; }

		/// <summary>
		/// Not nullable, so a record whose time is never set carries DateTime.MinValue.
		/// </summary>
		[DataMember]
		public DateTime DetectionTime { get; set; }

		/// <summary>
		/// An unset enum member holds its zero value, which here is ThreatAction.Unknown.
		/// </summary>
		[DataMember]
		public ThreatAction ThreatAction { get; set; }

		[DataMember]
		public string ProcessName { get; set; }

		[DataMember]
		public ThreatCategory ThreatCategory { get; set; }

		[DataMember]
		public ThreatSeverity ThreatSeverity { get; set; }

		[DataMember]
		public ThreatType ThreatType { get; set; }

		[DataMember]
		public string ExportedFilename { get; set; }

		[DataMember]
		public string OriginalFilename { get; set; }
	}
}
