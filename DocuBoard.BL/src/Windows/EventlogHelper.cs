/*
 * Reads Windows event log entries and turns them into AssetManagementEventlogDTO lists, either
 * from this machine through System.Diagnostics.EventLog or from a remote host through WMI queries
 * on Win32_NTLogEvent. GetEventlog picks the path. Both paths use the same time window: it starts
 * at the last inventory date, but never earlier than 30 days before today. The remote path streams
 * results in batches, while the local path yields everything as one list. Small helpers convert
 * between DateTime and WMI's DMTF text and map entry types to severities.
 */
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Events;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;

namespace DocuBoard.BL.Windows
{
	public static class EventlogHelper
	{
		/// <summary>
		/// Both helpers are iterators, so no log is read until the caller starts enumerating. When
		/// isLocal is true, ip and conOpt are ignored.
		/// </summary>
		public static IEnumerable<List<AssetManagementEventlogDTO>> GetEventlog(bool isLocal, string ip, DateTime? lastInventoryDate, ConnectionOptions conOpt = null)
		{
			if (isLocal)
			{
				return GetEventlogLocal(lastInventoryDate);
			}
			// For example, ip "srv1" gives the scope \\srv1\root\cimv2.
			ManagementScope scope = new ManagementScope($"\\\\{ip}\\root\\cimv2", conOpt);
			return GetEventlogRemote(scope, lastInventoryDate);
		}

		/// <summary>
		/// Adds one entry per returned event record, so a log with many events appears many times.
		/// Any failure is returned as an error Result that holds only the exception message.
		/// </summary>
		private static Common.Helper.Result<List<AssetManagementDeviceEventLogTypeDTO>> GetEventlogTypesRemote(ManagementScope scope)
		{
			List<AssetManagementDeviceEventLogTypeDTO> list = new List<AssetManagementDeviceEventLogTypeDTO>();
			SelectQuery query = new SelectQuery("Win32_NTLogEvent");
			ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
			try
			{
				ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
				foreach (ManagementObject item in managementObjectCollection)
				{
					AssetManagementDeviceEventLogTypeDTO assetManagementDeviceEventLogTypeDTO = new AssetManagementDeviceEventLogTypeDTO();
					assetManagementDeviceEventLogTypeDTO.IsActive = true;
					assetManagementDeviceEventLogTypeDTO.EventLogType = (item["LogFileName"] as string);
					list.Add(assetManagementDeviceEventLogTypeDTO);
				}
			}
			catch (Exception ex)
			{
				return Common.Helper.Result<List<AssetManagementDeviceEventLogTypeDTO>>.AsError(ex.Message);
			}
			return Common.Helper.Result<List<AssetManagementDeviceEventLogTypeDTO>>.AsSuccess(list);
		}

		/// <summary>
		/// The same list object is yielded for every batch and cleared when the iterator resumes,
		/// so a caller that keeps a batch must copy it first. A failed query yields nothing, while
		/// any other run ends with a final yield that may hold an empty list.
		/// </summary>
		private static IEnumerable<List<AssetManagementEventlogDTO>> GetEventlogRemote(ManagementScope scope, DateTime? lastInventoryDate)
		{
			string date = null;
			// No date, or one older than 30 days, is clamped to midnight 30 days before today. A
			// last inventory 45 days ago therefore becomes 30 days ago, while one 10 days ago is
			// kept.
			if (!lastInventoryDate.HasValue || DateTime.Today.AddDays(-30.0) > lastInventoryDate)
			{
				date = getDmtfFromDateTime(DateTime.Today.Subtract(new TimeSpan(30, 0, 0, 0)));
			}
			else
			{
				date = getDmtfFromDateTime(lastInventoryDate.Value);
			}
			// EventType < 4 keeps types 1 to 3, which the switch below maps to Error, Warning and
			// Info. TimeGenerated is compared against DMTF text.
			SelectQuery query = new SelectQuery("select * from Win32_NTLogEvent where Message like '%' and EventType < 4 AND TimeGenerated> '" + date + "'");
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			ManagementObjectCollection logs;
			try
			{
				logs = searcher.Get();
			}
			catch
			{
				yield break;
			}
			ManagementObjectCollection.ManagementObjectEnumerator logsEnumerator = logs.GetEnumerator();
			List<AssetManagementEventlogDTO> eventlogEntries = new List<AssetManagementEventlogDTO>();
			bool more = true;
			while (more)
			{
				bool forceYield = false;
				// An error while advancing is logged. The loop then hands out the entries
				// collected so far and stops.
				try
				{
					more = logsEnumerator.MoveNext();
				}
				catch (Exception ex)
				{
					Logging.DocuBoardLogging.DocuBoardBllLogger.Error(ex, ex);
					forceYield = true;
				}
				if (forceYield)
				{
					yield return eventlogEntries;
					eventlogEntries.Clear();
					more = false;
					continue;
				}
				if (!more)
				{
					break;
				}
				ManagementBaseObject nextLog = logsEnumerator.Current;
				AssetManagementEventlogDTO entry = new AssetManagementEventlogDTO();
				entry.Message = (nextLog["Message"] as string);
				entry.ProviderName = (nextLog["SourceName"] as string);
				entry.LogFileName = (nextLog["LogFile"] as string);
				// An EventCode that does not parse as an int leaves EventId at 0.
				int.TryParse(nextLog["EventCode"].ToString(), out int result);
				entry.EventId = result;
				ushort value = Convert.ToUInt16(nextLog["EventType"]);
				switch (value)
				{
				case 2:
					entry.Severity = AssetManagementEventSeverityType.Warning;
					break;
				case 3:
					entry.Severity = AssetManagementEventSeverityType.Info;
					break;
				case 1:
					entry.Severity = AssetManagementEventSeverityType.Error;
					break;
				case 5:
					entry.Severity = AssetManagementEventSeverityType.FailureAudit;
					break;
				default:
					entry.Severity = AssetManagementEventSeverityType.Unknown;
					break;
				}
				DateTime unsetDate = default(DateTime);
				DateTime occurredDateTime = unsetDate.EnsureMinValue();
				// TryParse resets occurredDateTime to DateTime.MinValue on failure, so an unreadable
				// TimeGenerated becomes MinValue.
				DateTime.TryParse(getDateTimeFromDmtfDate(nextLog["TimeGenerated"].ToString()), out occurredDateTime);
				entry.OccuredDateTime = occurredDateTime;
				eventlogEntries.Add(entry);
				// For example, 25000 records give batches of 10000 and 10000 here, then 5000 in
				// the final yield.
				if (eventlogEntries.Count >= 10000)
				{
					yield return eventlogEntries;
					eventlogEntries.Clear();
				}
			}
			logsEnumerator?.Dispose();
			yield return eventlogEntries;
		}

		/// <summary>
		/// Keeps only Error, Warning and FailureAudit entries newer than the window, so Information
		/// entries are left out on this path.
		/// </summary>
		private static IEnumerable<List<AssetManagementEventlogDTO>> GetEventlogLocal(DateTime? lastInventoryDate)
		{
			DateTime value = DateTime.Now;
			if (!lastInventoryDate.HasValue || DateTime.Today.AddDays(-30.0) > lastInventoryDate)
			{
				value = DateTime.Today.Subtract(new TimeSpan(30, 0, 0, 0));
			}
			else
			{
				value = lastInventoryDate.Value;
			}
			EventLog[] eventLogs = EventLog.GetEventLogs();
			List<AssetManagementEventlogDTO> list = new List<AssetManagementEventlogDTO>();
			EventLog[] array = eventLogs;
			for (int i = 0; i < array.Length; i++)
			{
				EventLog el = array[i];
				// ToList runs inside the loop, so each entry is tagged with the log it came from.
				// The ushort cast keeps the low 16 bits of InstanceId, so 0x40001234 becomes
				// 0x1234, which is 4660.
				list.AddRange(el.Entries.Cast<EventLogEntry>().Where((EventLogEntry x) => x.TimeGenerated > value && (x.EntryType == EventLogEntryType.Error || x.EntryType == EventLogEntryType.Warning || x.EntryType == EventLogEntryType.FailureAudit)).Select((EventLogEntry x) => new AssetManagementEventlogDTO
				{
					OccuredDateTime = x.TimeGenerated,
					Severity = EntryTypeToSeverity(x.EntryType),
					ProviderName = x.Source,
					Message = x.Message,
					EventId = (ushort)x.InstanceId,
					LogFileName = el.Log
				}).ToList());
			}
			yield return list;
		}

		/// <summary>
		/// SuccessAudit and any unlisted type become Unknown.
		/// </summary>
		private static AssetManagementEventSeverityType EntryTypeToSeverity(EventLogEntryType entryType)
		{
			switch (entryType)
			{
			case EventLogEntryType.Warning:
				return AssetManagementEventSeverityType.Warning;
			case EventLogEntryType.Information:
				return AssetManagementEventSeverityType.Info;
			case EventLogEntryType.Error:
				return AssetManagementEventSeverityType.Error;
			case EventLogEntryType.FailureAudit:
				return AssetManagementEventSeverityType.FailureAudit;
			default:
				return AssetManagementEventSeverityType.Unknown;
			}
		}

		/// <summary>
		/// The WMI query compares TimeGenerated as DMTF text (yyyymmddHHMMSS.mmmmmm plus a UTC
		/// offset in minutes), so the cutoff must be in that form.
		/// </summary>
		private static string getDmtfFromDateTime(DateTime dateTime)
		{
			return ManagementDateTimeConverter.ToDmtfDateTime(dateTime);
		}

		/// <summary>
		/// Converts DMTF text to a DateTime and then to current-culture text, which the caller
		/// parses back with the same culture. Fractional seconds are lost in this round trip.
		/// </summary>
		private static string getDateTimeFromDmtfDate(string dateTime)
		{
			return ManagementDateTimeConverter.ToDateTime(dateTime).ToString();
		}
	}
}
