/*
 * Defines an event log check: the log, event id, source, entry type, message and level to look
 * for. It also holds an id filter that works as an allow or deny list, and a time window set by
 * the last execution or a number of hours.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.EventlogCheck
{
	[DataContract]
	public class EventlogCheckInput
	{
		[DataMember]
		public bool Contains { get; set; }

		[DataMember]
		public bool WriteEventLogEntriesToCheckMessage { get; set; }

		[DataMember]
		public string LogName { get; set; }

		[DataMember]
		public int? EventId { get; set; }

		[DataMember]
		public int MaxEntryLength { get; set; }

		[DataMember]
		public List<int> EventIdFilter { get; set; }

		[DataMember]
		public bool EventIdFilterIsBlacklist { get; set; }

		[DataMember]
		public string Source { get; set; }

		/// <summary>
		/// Uses the framework's EventLogEntryType, separate from the EventLevel member, which uses
		/// the check's own level enum.
		/// </summary>
		[DataMember]
		public EventLogEntryType? EntryType { get; set; }

		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public DateTime? LastExecution { get; set; }

		[DataMember]
		public int? HoursToCheck { get; set; }

		[DataMember]
		public EventLogCheckStandardEventLevel? EventLevel { get; set; }
	}
}
