/*
 * View-model for an event log check that holds the editable filter settings and converts them to
 * and from the shared EventlogCheckInput entity. The settings are the log name, event ID, source,
 * message, level, time window, ID filter list, entry length and output flag. ToRmmEntity and
 * FromRmmEntity are the only bridge between the two forms, and both raise MaxEntryLength to at
 * least 200. FromRmmEntity also derives EventLevel from the entity's EntryType when no level is
 * stored. The entity constructor first runs the parameterless one for defaults, then lets
 * FromRmmEntity overwrite every property.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.WPF.LanguageSystem;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using RMM.Checks.Shared.Entities.EventlogCheck;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems
{
    public class MonEventlogCheckInput : MonCheckInputBase
    {
        private bool m_Contains;

        private int? m_EventId;

        private string m_LogName;

        private string m_Message;

        private string m_Source;

        private EventLogCheckStandardEventLevel? m_EventLevel;

        private int? m_HoursToCheck;

        private bool m_WriteEventLogEntriesToCheckMessage;

        private bool m_EventIdFilterIsBlacklist;

        /// <summary>
        /// Held as an ObservableCollection for the view; ToRmmEntity copies it into a plain list
        /// when building the entity.
        /// </summary>
        private ObservableCollection<int> m_EventIdFilter;

        private int m_MaxEntryLength;

        public MonEventlogCheckInput()
        {
            // The default log name is looked up as text by ID through the language manager rather
            // than written as a literal.
            LogName = RmmLanguageManager.GetTextById(ENG_RMM.SYSTEM_EVENTLOG);
            EventIdFilter = new ObservableCollection<int>();
            // 200 is also the floor that both conversion methods enforce on this value.
            MaxEntryLength = 200;
        }

        /// <summary>
        /// Defaults from this() are applied first; FromRmmEntity then replaces all of them with the
        /// entity's values.
        /// </summary>
        public MonEventlogCheckInput(EventlogCheckInput input) : this()
        {
            FromRmmEntity(input);
        }

        public bool Contains
        {
            get => m_Contains;
            set => Set(ref m_Contains, value);
        }

        public string LogName
        {
            get => m_LogName;
            set => Set(ref m_LogName, value);
        }

        public int? EventId
        {
            get => m_EventId;
            set => Set(ref m_EventId, value);
        }

        public string Source
        {
            get => m_Source;
            set => Set(ref m_Source, value);
        }

        public string Message
        {
            get => m_Message;
            set => Set(ref m_Message, value);
        }

        public int? HoursToCheck
        {
            get => m_HoursToCheck;
            set => Set(ref m_HoursToCheck, value);
        }

        public EventLogCheckStandardEventLevel? EventLevel
        {
            get => m_EventLevel;
            set => Set(ref m_EventLevel, value);
        }

        public bool WriteEventLogEntriesToCheckMessage
        {
            get => m_WriteEventLogEntriesToCheckMessage;
            set => Set(ref m_WriteEventLogEntriesToCheckMessage, value);
        }

        public bool EventIdFilterIsBlacklist
        {
            get => m_EventIdFilterIsBlacklist;
            set => Set(ref m_EventIdFilterIsBlacklist, value);
        }

        public ObservableCollection<int> EventIdFilter
        {
            get => m_EventIdFilter;
            set => Set(ref m_EventIdFilter, value);
        }

        public int MaxEntryLength
        {
            get => m_MaxEntryLength;
            set => Set(ref m_MaxEntryLength, value);
        }

        public override object ToRmmEntity()
        {
            // ToList gives the entity its own list, so later edits to EventIdFilter do not change
            // an entity already built. Lengths under 200 are raised to 200: 50 becomes 200, while
            // 500 stays 500.
            var input = new EventlogCheckInput {
                Contains = Contains,
                LogName = LogName,
                EventId = EventId,
                Source = Source,
                Message = Message,
                HoursToCheck = HoursToCheck,
                EventLevel = EventLevel,
                EventIdFilter = EventIdFilter.ToList(),
                EventIdFilterIsBlacklist = EventIdFilterIsBlacklist,
                WriteEventLogEntriesToCheckMessage = WriteEventLogEntriesToCheckMessage,
                MaxEntryLength = MaxEntryLength < 200 ? 200 : MaxEntryLength
            };

            return input;
        }

        public override void FromRmmEntity(object checkInput)
        {
            // Direct cast: an argument of any other type throws InvalidCastException.
            var input = (EventlogCheckInput)checkInput;

            Contains = input.Contains;
            LogName = input.LogName;
            EventId = input.EventId;
            Source = input.Source;
            Message = input.Message;
            HoursToCheck = input.HoursToCheck;
            EventLevel = input.EventLevel;
            // The entity's list goes through EmptyIfNull and is then wrapped in a new observable
            // collection, replacing the one made by the constructor.
            EventIdFilter = input.EventIdFilter.EmptyIfNull().ToObservableCollection();
            EventIdFilterIsBlacklist = input.EventIdFilterIsBlacklist;
            WriteEventLogEntriesToCheckMessage = input.WriteEventLogEntriesToCheckMessage;
            MaxEntryLength = input.MaxEntryLength < 200 ? 200 : input.MaxEntryLength;

            // Fallback for entities that carry only EntryType. It runs after EventLevel has been
            // copied and only when that left it null, so a stored level always wins.
            if (!this.EventLevel.HasValue && input.EntryType.HasValue)
            {
                this.EventLevel = EntryTypeToEventLevel(input.EntryType.Value);
            }
        }

        /// <summary>
        /// Maps the System.Diagnostics entry type onto the check's level enum. Error, Warning and
        /// Information map by name, and every other value, such as SuccessAudit or FailureAudit,
        /// becomes Information.
        /// </summary>
        private EventLogCheckStandardEventLevel EntryTypeToEventLevel(System.Diagnostics.EventLogEntryType entryType)
        {
            switch (entryType)
            {
                case System.Diagnostics.EventLogEntryType.Error:
                    return EventLogCheckStandardEventLevel.Error;
                case System.Diagnostics.EventLogEntryType.Warning:
                    return EventLogCheckStandardEventLevel.Warning;
                case System.Diagnostics.EventLogEntryType.Information:
                    return EventLogCheckStandardEventLevel.Information;
                default:
                    return EventLogCheckStandardEventLevel.Information;
            }
        }
    }
}
