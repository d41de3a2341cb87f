/*
 * Returns the event log entries found, each with its id, an optional level, its creation time and
 * its message, on top of the shared check output fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.EventlogCheck
{
	[DataContract]
	public class EventlogCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public List<EventlogCheckOutputEntry> EventEntries { get; set; }
	}

	[DataContract]
	public class EventlogCheckOutputEntry
	{
		[DataMember]
		public int EventId { get; set; }

		[DataMember]
		public EventLogCheckStandardEventLevel? EventLevel { get; set; }

		[DataMember]
		public DateTime? TimeCreated { get; set; }

		[DataMember]
		public string Message { get; set; }
	}
}
