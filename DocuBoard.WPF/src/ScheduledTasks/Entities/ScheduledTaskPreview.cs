/*
 * Holds the schedule of one task as a bindable model. Each setter stores its value and raises a
 * change notification through Caliburn.Micro's PropertyChangedBase, so bound views stay in step.
 * An instance is filled either from a stored preview DTO or with defaults for a new task, and
 * ToDto copies the state back; the derived ScheduledTask reuses both paths and adds its encrypted
 * data string. Several setters clamp their input and pull a paired value along, so start and end
 * dates, and daily start and end times, are kept in order. GenerateProsaText reads the resulting
 * state and assembles a localized sentence describing when the task runs, which the prosa-text
 * converter shows in the settings.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Bradefen.Interfaces.ScheduledTask;
using DocuBoard.WPF.Resources;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.WPF.Views.ScheduledTasks.Entities
{
    /// <summary>
    /// Entity for Scheduled Task Preview (only general Information)
    /// </summary>
    public class ScheduledTaskPreview : PropertyChangedBase
    {
        /// <summary>
        /// Backing fields are written through their properties everywhere except _weekdays, whose
        /// setter toggles bits instead of assigning; full masks are therefore stored into the field
        /// directly.
        /// </summary>
        private int _customerI3D;
        /// <summary>
        /// A null daily end time makes GenerateProsaText describe a single run per day by default,
        /// and it switches off the time-crossing checks in both time setters.
        /// </summary>
        private TimeSpan? _dailyEndTime;
        private TimeSpan _dailyStartTime;
        private int _dailyFrequencyHours;
        /// <summary>
        /// A null _endDate means the schedule has no end; the lifted comparisons in StartDate and
        /// EndDate are then false, so no date is adjusted.
        /// </summary>
        private DateTime? _endDate, _lastTimeSuccessfullyExecuted;

        private string _executingDeviceHostName;
        private int _i3D;

        private string _name;
        private DateTime _startDate;

        private ScheduledTaskFrequency _taskFrequency;
        private ScheduledTaskIntervall _taskIntervall;
        private ScheduledTaskType _taskType;
        private ScheduledTaskWeekday _weekdays;

        private int _weeklyFrequency;

        /// <summary>
        /// Generate a Preview given its Preview Dto
        /// </summary>
        /// <param name="dto">The Preview</param>
        public ScheduledTaskPreview(StoredScheduledTaskPreviewDTO dto)
        {
            // MapFromDto goes through the setters, so stored values are clamped and corrected as
            // well, e.g. a stored WeeklyFrequency of 0 is read back as 2.
            MapFromDto(dto);
        }

        /// <summary>
        /// Creates a new Scheduled Task with the given ScheduledTaskType and defaults
        /// </summary>
        /// <param name="type">The type of the task</param>
        /// <param name="customerI3D">The customer ID of the task</param>
        /// <param name="executingDeviceHostName">The device that can execute the task</param>
        public ScheduledTaskPreview(ScheduledTaskType type, int customerI3D, string executingDeviceHostName)
        {
            // Defaults describe a weekly task with interval Always, starting today with no end
            // date, on Monday to Friday, inside a 00:00:00 to 23:59:59 window every 4 hours.
            CustomerI3D = customerI3D;
            Name = LocalizedStrings.ScheduledTaskView_NewTask;
            TaskType = type;
            ExecutingDeviceHostName = executingDeviceHostName;
            LastTimeSuccessfullyExecuted = null;
            StartDate = DateTime.Today;
            EndDate = null;
            TaskFrequency = ScheduledTaskFrequency.Weekly;
            TaskIntervall = ScheduledTaskIntervall.Always;
            WeeklyFrequency = 2;
            DailyFrequencyHours = 4;
            DailyStartTime = new TimeSpan(0, 0, 0);
            DailyEndTime = new TimeSpan(23, 59, 59);
            // Assigned to the field because the Weekdays setter would toggle these bits against
            // the current mask instead of replacing it; the change notification is therefore
            // raised by hand on the next line.
            _weekdays = ScheduledTaskWeekday.Monday | ScheduledTaskWeekday.Tuesday | ScheduledTaskWeekday.Wednesday |
                        ScheduledTaskWeekday.Thursday | ScheduledTaskWeekday.Friday;
            NotifyOfPropertyChange(() => Weekdays);
        }

        public int I3D
        {
            get => _i3D;
            set
            {
                _i3D = value;
                NotifyOfPropertyChange(() => I3D);
            }
        }

        public int CustomerI3D
        {
            get => _customerI3D;
            set
            {
                _customerI3D = value;
                NotifyOfPropertyChange(() => CustomerI3D);
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                NotifyOfPropertyChange(() => Name);
            }
        }

        public ScheduledTaskType TaskType
        {
            get => _taskType;
            set
            {
                _taskType = value;
                NotifyOfPropertyChange(() => TaskType);
            }
        }

        public string ExecutingDeviceHostName
        {
            get => _executingDeviceHostName;
            set
            {
                _executingDeviceHostName = value;
                NotifyOfPropertyChange(() => ExecutingDeviceHostName);
            }
        }

        public DateTime? LastTimeSuccessfullyExecuted
        {
            get => _lastTimeSuccessfullyExecuted;
            set
            {
                _lastTimeSuccessfullyExecuted = value;
                NotifyOfPropertyChange(() => LastTimeSuccessfullyExecuted);
            }
        }

        /// <summary>
        /// Sets the StartDate, if necessary it also sets the EndDate (sets the EndDate 1 day after the StartDate)
        /// </summary>
        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                _startDate = value;
                // A start after the end date moves the end to one day after the start, e.g. end on
                // the 10th and start set to the 12th gives an end on the 13th. The EndDate setter
                // then finds the start before the end and does not call back, so the pair does not
                // recurse.
                if (_endDate.HasValue && _startDate > _endDate)
                {
                    EndDate = _startDate.AddDays(1);
                }

                NotifyOfPropertyChange(() => StartDate);
            }
        }

        /// <summary>
        /// Sets the EndDate, if necessary it also sets the StartDate (sets the StartDate 1 day before the EndDate)
        /// </summary>
        public DateTime? EndDate
        {
            get => _endDate;
            set
            {
                _endDate = value;
                // Mirror of StartDate: an end before the start pulls the start back to the day
                // before the end, e.g. start on the 12th and end set to the 10th gives a start on
                // the 9th. The nested StartDate call finds start before end and stops.
                if (_endDate.HasValue && _startDate > _endDate)
                {
                    StartDate = _endDate.Value.AddDays(-1);
                }

                NotifyOfPropertyChange(() => EndDate);
            }
        }

        public ScheduledTaskFrequency TaskFrequency
        {
            get => _taskFrequency;
            set
            {
                _taskFrequency = value;
                NotifyOfPropertyChange(() => TaskFrequency);
            }
        }

        public ScheduledTaskIntervall TaskIntervall
        {
            get => _taskIntervall;
            set
            {
                _taskIntervall = value;
                NotifyOfPropertyChange(() => TaskIntervall);
            }
        }

        /// <summary>
        /// Frequency for a Weekly Scheduled Task, this is the amount of weeks between the weekdays.
        /// <inheritdoc cref="WeeklyFrequency"/>
        /// </summary>
        public int WeeklyFrequency
        {
            get => _weeklyFrequency;
            set
            {
                // Out-of-range values are clamped to 2 through 53 weeks rather than rejected, e.g.
                // 0 becomes 2 and 60 becomes 53.
                if (value < 2)
                {
                    value = 2;
                }

                if (value > 53)
                {
                    value = 53;
                }

                _weeklyFrequency = value;
                NotifyOfPropertyChange(() => WeeklyFrequency);
            }
        }

        /// <summary>
        /// Frequency for a Daily Scheduled Task, this is the amount of hours between Execution.
        /// <inheritdoc cref="DailyFrequencyHours"/>
        /// </summary>
        public int DailyFrequencyHours
        {
            get => _dailyFrequencyHours;
            set
            {
                // Clamped to 1 through 12 hours, e.g. 0 becomes 1 and 24 becomes 12.
                if (value < 1)
                {
                    value = 1;
                }

                if (value > 12)
                {
                    value = 12;
                }

                _dailyFrequencyHours = value;
                NotifyOfPropertyChange(() => DailyFrequencyHours);
            }
        }

        /// <summary>
        /// The time of Day for the first execution.
        /// When it is changed and interferes with <see cref="DailyEndTime"/>, <see cref="DailyEndTime"/> will be set to
        /// <see cref="DailyStartTime"/>.
        /// </summary>
        public TimeSpan DailyStartTime
        {
            get => _dailyStartTime;
            set
            {
                // The start is kept between 00:00:00 and 23:59:58, one second below the latest
                // allowed end, so the adjusted end of start plus one second still fits in the day.
                if (value < new TimeSpan(0, 0, 0))
                {
                    value = new TimeSpan(0, 0, 0);
                }

                if (value > new TimeSpan(23, 59, 58))
                {
                    value = new TimeSpan(23, 59, 58);
                }

                _dailyStartTime = value;
                // An end earlier than the new start is moved to one second after it, e.g. end
                // 08:00:00 with start set to 10:00:00 gives end 10:00:01. A null end stays null.
                if (_dailyEndTime.HasValue && _dailyEndTime < _dailyStartTime)
                {
                    DailyEndTime = _dailyStartTime + new TimeSpan(0, 0, 1);
                }

                NotifyOfPropertyChange(() => DailyStartTime);
            }
        }

        /// <summary>
        /// The time of Day for the last execution.
        /// When it is changed and interferes with <see cref="DailyStartTime"/>, <see cref="DailyStartTime"/> will be set to
        /// <see cref="DailyEndTime"/>
        /// </summary>
        public TimeSpan? DailyEndTime
        {
            get => _dailyEndTime;
            set
            {
                // Null is kept and stands for one run per day; other values are clamped to
                // 00:00:01 through 23:59:59, so a start pulled to end minus one second cannot drop
                // below zero.
                if (value.HasValue)
                {
                    if (value < new TimeSpan(0, 0, 1))
                    {
                        value = new TimeSpan(0, 0, 1);
                    }

                    if (value > new TimeSpan(23, 59, 59))
                    {
                        value = new TimeSpan(23, 59, 59);
                    }
                }

                _dailyEndTime = value;
                // A start later than the new end is moved to one second before it, e.g. start
                // 10:00:00 with end set to 08:00:00 gives start 07:59:59; the nested
                // DailyStartTime call then finds the end after the start and stops.
                if (_dailyEndTime.HasValue && _dailyEndTime < _dailyStartTime)
                {
                    DailyStartTime = _dailyEndTime.Value - new TimeSpan(0, 0, 1);
                }

                NotifyOfPropertyChange(() => DailyEndTime);
            }
        }

        /// <summary>
        /// (De-)Selects a weekday that the task gets executed.
        /// <inheritdoc cref="Weekdays"/>
        /// </summary>
        public ScheduledTaskWeekday Weekdays
        {
            get => _weekdays;
            set
            {
                //Get BIT to Check value and change
                if ((_weekdays & value) == value)
                {
                    _weekdays &= ~value;
                }
                else
                {
                    _weekdays |= value;
                }

                NotifyOfPropertyChange(() => Weekdays);
            }
        }

        private void MapFromDto(StoredScheduledTaskPreviewDTO preview)
        {
            I3D = preview.I3D;
            CustomerI3D = preview.CustomerI3D;
            Name = preview.Name;
            TaskType = preview.TaskType;
            ExecutingDeviceHostName = preview.ExecutingDeviceHostName;
            LastTimeSuccessfullyExecuted = preview.LastTimeSuccessfullyExecuted;
            // Order matters: StartDate before EndDate and DailyStartTime before DailyEndTime. On a
            // fresh instance the end fields are still null, so the first of each pair is stored
            // untouched and a crossing DTO is resolved by the second setter moving the first.
            StartDate = preview.StartDate;
            EndDate = preview.EndDate;
            TaskFrequency = preview.TaskFrequency;
            TaskIntervall = preview.TaskIntervall;
            WeeklyFrequency = preview.WeeklyFrequency;
            DailyFrequencyHours = preview.DailyFrequencyHours;
            DailyStartTime = preview.DailyStartTime;
            DailyEndTime = preview.DailyEndTime;
            // Field assignment bypasses the toggling setter, so the stored mask replaces the
            // current one rather than being combined with it.
            _weekdays = preview.Weekdays;
            NotifyOfPropertyChange(() => Weekdays);
        }

        /// <summary>
        /// Generates a Dto with the current preview content.
        /// </summary>
        /// <param name="dto">Only used for inheritance</param>
        /// <returns></returns>
        public StoredScheduledTaskPreviewDTO ToDto(StoredScheduledTaskPreviewDTO dto = null)
        {
            // The derived ScheduledTask passes in its own DTO so these fields land in it alongside
            // its data; without an argument a plain preview DTO is created. Reading Weekdays only
            // uses the getter, so no bits are toggled.
            if (dto == null)
            {
                dto = new StoredScheduledTaskPreviewDTO();
            }

            dto.I3D = I3D;
            dto.CustomerI3D = CustomerI3D;
            dto.Name = Name;
            dto.TaskType = TaskType;
            dto.ExecutingDeviceHostName = ExecutingDeviceHostName;
            dto.LastTimeSuccessfullyExecuted = LastTimeSuccessfullyExecuted;
            dto.StartDate = StartDate;
            dto.EndDate = EndDate;
            dto.TaskFrequency = TaskFrequency;
            dto.TaskIntervall = TaskIntervall;
            dto.WeeklyFrequency = WeeklyFrequency;
            dto.DailyFrequencyHours = DailyFrequencyHours;
            dto.DailyStartTime = DailyStartTime;
            dto.DailyEndTime = DailyEndTime;
            dto.Weekdays = Weekdays;
            return dto;
        }

        /// <summary>
        /// Generates a prosatext to display the scheduled Task config to the user
        /// </summary>
        /// <param name="oncePerDay"></param>
        /// <returns></returns>
        public string GenerateProsaText(bool? oncePerDay = null)
        {
            // Without an argument, a task with no daily end time is described as running once per
            // day; a caller can pass a value to force either wording.
            oncePerDay ??= DailyEndTime == null;

            // Local helper lets the weekday steps below choose the target list with a conditional
            // expression.
            void AddAction(ICollection<string> list, string l)
            {
                list.Add(l);
            }

            string returnStr;

            // Checks run in order and return at the first hit: no weekday selected, end date
            // before today, then end date plus daily end time already past.
            if (Weekdays == ScheduledTaskWeekday.None) //No Weekday selected
            {
                return LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaAlleWochentageAbgewähltSind + "";
            }

            if (EndDate != null && EndDate < DateTime.Today)
            {
                return LocalizedStrings.
                    ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaDasEnddatumInDerVergangenheitLiegt + "";
            }

            // Adding a null DailyEndTime yields null and the lifted comparison is false, so this
            // check applies only with a daily end time. Example: EndDate today, DailyEndTime
            // 09:00:00, now 10:00 gives the end-time-passed message.
            if (EndDate != null && EndDate + DailyEndTime < DateTime.Now)
            {
                return LocalizedStrings.
                    ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaDerEndzeitpunktInDerVergangenheitLiegt +
                    "";
            }

            // Every recurring description starts with this text; the one-off path below returns
            // its own sentence and discards it.
            returnStr = LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Wird + ""; //Wird
            // Beyond the weekday check above, a one-off run uses only StartDate plus
            // DailyStartTime. The date is printed with the current culture's short date pattern
            // "d", the time in TimeSpan's default hh:mm:ss form since it stays below 24 hours.
            if (TaskFrequency == ScheduledTaskFrequency.Once)
            {
                if (StartDate + DailyStartTime < DateTime.Now)
                {
                    return LocalizedStrings.
                        ScheduledTaskPreview_GenerateProsaText_WirdNieAusgeführtDaDerAusgewählteZeitpunktSchonVorbeiIst +
                        "";
                }

                //Wird einmalig am DD.MM.YYYY um TT:MM:SS Uhr ausgeführt
                return LocalizedStrings.
                           ScheduledTaskPreview_GenerateProsaText_WirdEinmaligAm + "" + // Wird einmalig am
                       $"{StartDate.ToString("d")}" + // DD.MM.YYYY
                       "" + LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Um + // Um
                       "" + $"{DailyStartTime}" + // TT:MM:SS
                       "" +
                       LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_UhrAusgeführt + // Uhr ausgeführt
                       "";
            }
            else //Not Once
            {
                // The start date is mentioned only when its date part lies after today; the
                // joining text is added only when an end date follows.
                if (StartDate.Date > DateTime.Today)
                {
                    returnStr +=
                        LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_AbDem + // ab dem
                        $"" +
                        $"{StartDate.ToString("d")}" + // dd.MM.YYYY
                        "";
                    if (EndDate != null)
                    {
                        returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Und + //und
                                     ""; // Leerzeichen
                    }
                }

                if (EndDate != null)
                {
                    returnStr +=
                        LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_BisZum + // bis zum 
                        $"" +
                        $"{EndDate.Value.ToString("d")}" + //dd.MM.YYYY
                        "";
                }

                // The week-interval phrase is added only when TaskIntervall is not Always, with
                // WeeklyFrequency printed as the count.
                if (TaskIntervall != ScheduledTaskIntervall.Always && WeeklyFrequency != 1)
                {
                    returnStr +=
                        LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Jede + //Jede
                        $"" + // Leerzeichen
                        $"{WeeklyFrequency.ToString()}" + // g
                        $"" + // Leerzeichen
                        $"{LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Woche}" + // Woche
                        $""; // Leerzeichen
                }

                // Each of the seven days goes into days if selected and into invertedDays if not,
                // both in Monday-to-Sunday order.
                var days = new List<string>();
                var invertedDays = new List<string>();
                AddAction((Weekdays & ScheduledTaskWeekday.Monday) != 0 ? days : invertedDays,
                    LocalizedStrings.PolicySettingsView_Montag);
                AddAction((Weekdays & ScheduledTaskWeekday.Tuesday) != 0 ? days : invertedDays,
                    LocalizedStrings.PolicySettingsView_Dienstag);
                AddAction((Weekdays & ScheduledTaskWeekday.Wednesday) != 0 ? days : invertedDays,
                    LocalizedStrings.PolicySettingsView_Mittwoch);
                AddAction((Weekdays & ScheduledTaskWeekday.Thursday) != 0 ? days : invertedDays,
                    LocalizedStrings.PolicySettingsView_Donnerstag);
                AddAction((Weekdays & ScheduledTaskWeekday.Friday) != 0 ? days : invertedDays,
                    LocalizedStrings.PolicySettingsView_Freitag);
                AddAction((Weekdays & ScheduledTaskWeekday.Saturday) != 0 ? days : invertedDays,
                    LocalizedStrings.PolicySettingsView_Samstag);
                AddAction((Weekdays & ScheduledTaskWeekday.Sunday) != 0 ? days : invertedDays,
                    LocalizedStrings.PolicySettingsView_Sonntag);

                // One or two unselected days are described by exclusion. If neither Saturday nor
                // Sunday is selected, those two must be the missing days, giving the Werktags
                // text; otherwise, e.g. all days but Wednesday gives the except-text naming
                // Wednesday.
                if (invertedDays.Count < 3 && invertedDays.Count > 0)
                {
                    if ((Weekdays & (ScheduledTaskWeekday.Saturday | ScheduledTaskWeekday.Sunday)) == 0)
                    {
                        returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Werktags + "";
                    }
                    else
                    {
                        returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_AnAllenTagenAußerAm +
                                     //An allen Tagen außer am
                                     "" + // Leerzeichen
                                     $"{invertedDays.First()}" + // Tag
                                     ""; // Leerzeichen
                        // With two missing days, First and Last give them in weekday order, e.g.
                        // Tuesday then Sunday.
                        if (invertedDays.Count == 2)
                        {
                            returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_UndAm + // und am
                                         "" + // Leerzeichen
                                         $"{invertedDays.Last()}" + // Tag
                                         ""; // Leerzeichen
                        }
                    }
                }
                else if (days.Count == 7)
                {
                    // Reached only with all seven days selected; invertedDays is then empty, which
                    // is why the exclusion branch was skipped.
                    returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Täglich + // Täglich
                                 ""; // Leerzeichen
                }
                else
                {
                    // Here three or more days are unselected, so at most four are selected and the
                    // three nested steps cover them. The list is reversed and consumed from the
                    // end of the week, each earlier day put in front, so the text reads in weekday
                    // order with the Und1 text before the last day: Monday, Wednesday, Friday
                    // builds Friday, then Wednesday Und1 Friday, then Monday in front.
                    days.Reverse();
                    var str = days.First();
                    days.RemoveAt(0);
                    if (days.Count > 0)
                    {
                        str = days.First() + LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Und1 +
                              //und
                              str;
                        days.RemoveAt(0);
                        if (days.Count > 0)
                        {
                            str = days.First() + "" +
                                  //oder
                                  str;
                            days.RemoveAt(0);
                            if (days.Count > 0)
                            {
                                str = days.First() +
                                      "" + //oder
                                      str;
                            }
                        }
                    }

                    returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Am + // am
                                 "" + // Leerzeichen
                                 $"{str}" + // ausgerechnte Wochentage
                                 ""; // Leerzeichen
                }

                // A single time is shown when once per day is in effect or when a second run would
                // fall after the end, e.g. start 08:00, every 4 hours, end 10:00: 12:00 is later
                // than 10:00. With a null end the comparison is false, so only oncePerDay selects
                // this branch then.
                if (oncePerDay.Value || DailyStartTime + new TimeSpan(DailyFrequencyHours, 0, 0) > DailyEndTime)
                {
                    returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Um1 + //um
                                 "" + // Leerzeichen
                                 $"{DailyStartTime}" + // Startzeit
                                 "" + // Leerzeichen
                                 $"{LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_UhrAusgeführt}"; // Uhr ausgeführt
                }
                else
                {
                    returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Zwischen + // zwischen
                                 "" + // Leerzeichen
                                 $"{DailyStartTime}" + // Startzeit
                                 "" + // Leerzeichen
                                 LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_UhrUnd + // Uhr und
                                 "" + // Leerzeichen
                                 $"{DailyEndTime ?? new TimeSpan(23, 59, 59)}" + // Endzeit
                                 "" + // Leerzeichen
                                 LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Uhr + // Uhr
                                 ""; // Leerzeichen

                    // One hour has its own singular text; the other allowed values, 2 to 12, are
                    // printed inside the plural wording.
                    if (DailyFrequencyHours == 1)
                    {
                        returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_JedeStundeAusgeführt + // jede Stunde ausgeführt
                                     ""; // Leerzeichen
                    }
                    else
                    {
                        returnStr += LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Alle + // alle
                                     $"{DailyFrequencyHours.ToString()}" + // Stunden
                                     "" + // Leerzeichen
                                     LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_StundenAusgeführt; // Stunden ausgeführt
                    }
                }
            }

            // Recurring descriptions reach this line with the pieces appended in order: date
            // range, week interval, days, then the time phrase.
            return returnStr; 
        }
    }
}
