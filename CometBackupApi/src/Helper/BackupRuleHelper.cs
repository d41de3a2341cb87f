/*
 * Converts weekly backup schedules between two forms. One form is a single entry with a set of day
 * flags and an hour and minute. The other is one entry per day, holding seconds counted from
 * midnight on Sunday. The two AddWeeklySchedules overloads expand day-flag entries into per-day
 * entries, one for each profile model. CheckForWeeklySchedules folds per-day entries back into
 * flagged placeholder entries by grouping on time of day. Both directions compute the same
 * Sunday-midnight anchor through StartOfWeek, so the conversions invert each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CometBackupApi.Models.Comet.UserProfile;
using RmmUserProfile = TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile;
using Bradefen.Core.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace CometBackupApi.Helper
{
    public static class BackupRuleHelper
    {
        /// <summary>
        /// Applies to the RMM profile model and expands every weekly entry, whatever its other
        /// fields. An entry with three days flagged becomes three entries, and an entry with no
        /// days flagged produces nothing.
        /// </summary>
        public static void AddWeeklySchedules(this RmmUserProfile.BackupRuleConfig config)
        {
            List<RmmUserProfile.ScheduleConfig> forSetting = config.Schedules?.Where(x => x.FrequencyType == (int)FrequencyTypeEnum.Weekly)?.ToList();
            // A null Schedules list also ends up here, because the null-conditional chain yields
            // null. That keeps the RemoveWhere and AddRange below from running on null.
            if (forSetting is null || forSetting.Count <= 0)
                return;

            List<RmmUserProfile.ScheduleConfig> returnList = new List<RmmUserProfile.ScheduleConfig>();

            foreach (var schedule in forSetting)
            {

                if (schedule.DaysSelect.Sunday)
                    returnList.Add(AddWeeklySchedule(DayOfWeek.Sunday, schedule));
                if (schedule.DaysSelect.Monday)
                    returnList.Add(AddWeeklySchedule(DayOfWeek.Monday, schedule));
                if (schedule.DaysSelect.Tuesday)
                    returnList.Add(AddWeeklySchedule(DayOfWeek.Tuesday, schedule));
                if (schedule.DaysSelect.Wednesday)
                    returnList.Add(AddWeeklySchedule(DayOfWeek.Wednesday, schedule));
                if (schedule.DaysSelect.Thursday)
                    returnList.Add(AddWeeklySchedule(DayOfWeek.Thursday, schedule));
                if (schedule.DaysSelect.Friday)
                    returnList.Add(AddWeeklySchedule(DayOfWeek.Friday, schedule));
                if (schedule.DaysSelect.Saturday)
                    returnList.Add(AddWeeklySchedule(DayOfWeek.Saturday, schedule));
            }

            // The old weekly entries must be removed before AddRange. Otherwise the freshly built
            // weekly entries would match this predicate too and be deleted.
            config.Schedules.RemoveWhere(x => x.FrequencyType == (int)FrequencyTypeEnum.Weekly);


            // Each built entry carries only the frequency, the random delay and SecondsPast.
            // FromTime and DaysSelect stay unset.
            RmmUserProfile.ScheduleConfig AddWeeklySchedule(DayOfWeek day, RmmUserProfile.ScheduleConfig scheduleConfig)
            {
                DateTime startWeek = DateTime.Now.StartOfWeek(DayOfWeek.Sunday);
                var trueConfig = new RmmUserProfile.ScheduleConfig()
                {
                    FrequencyType = (int)FrequencyTypeEnum.Weekly,
                    RandomDelaySecs = scheduleConfig.RandomDelaySecs

                };
                var dayindex = 0;
                // Steps forward from Sunday until the requested weekday, so the offset is 0 for
                // Sunday up to 6 for Saturday.
                while (startWeek.AddDays(dayindex).DayOfWeek != day)
                    dayindex += 1;

                var targetDate = startWeek.AddDays(dayindex);
                // Example for Tuesday at 14:30: 2 days is 172800 seconds, plus 50400, plus 1800,
                // which gives 225000.
                trueConfig.SecondsPast = (int)(targetDate - startWeek).TotalSeconds + scheduleConfig.FromTime.Hour * 60 * 60 + scheduleConfig.FromTime.Minutes * 60;
                return trueConfig;
            }
            config.Schedules.AddRange(returnList);
        }

        /// <summary>
        /// This overload is for the Comet profile model. It expands only entries flagged as
        /// placeholders, but the removal below deletes every weekly entry, placeholder or not.
        /// </summary>
        public static void AddWeeklySchedules(this BackupRuleConfig config)
        {
            var forSetting = config.Schedules?
                .Where(x => x.FrequencyType == (int)FrequencyTypeEnum.Weekly && x.Placeholder)
                .ToList();

            if (forSetting == null || forSetting.Count == 0)
                return;

            var returnList = new System.Collections.Generic.List<ScheduleConfig>();

            foreach (var schedule in forSetting)
            {
                if (schedule.DaysSelect.Sunday) returnList.Add(AddWeeklySchedule(DayOfWeek.Sunday, schedule));
                if (schedule.DaysSelect.Monday) returnList.Add(AddWeeklySchedule(DayOfWeek.Monday, schedule));
                if (schedule.DaysSelect.Tuesday) returnList.Add(AddWeeklySchedule(DayOfWeek.Tuesday, schedule));
                if (schedule.DaysSelect.Wednesday) returnList.Add(AddWeeklySchedule(DayOfWeek.Wednesday, schedule));
                if (schedule.DaysSelect.Thursday) returnList.Add(AddWeeklySchedule(DayOfWeek.Thursday, schedule));
                if (schedule.DaysSelect.Friday) returnList.Add(AddWeeklySchedule(DayOfWeek.Friday, schedule));
                if (schedule.DaysSelect.Saturday) returnList.Add(AddWeeklySchedule(DayOfWeek.Saturday, schedule));
            }

            config.Schedules.RemoveWhere(x => x.FrequencyType == (int)FrequencyTypeEnum.Weekly);

            // Uses the same arithmetic as the RMM overload's local function. Tuesday at 14:30
            // again yields 225000.
            ScheduleConfig AddWeeklySchedule(DayOfWeek day, ScheduleConfig scheduleConfig)
            {
                DateTime startOfWeek = DateTime.Now.StartOfWeek(DayOfWeek.Sunday);

                var trueConfig = new ScheduleConfig
                {
                    FrequencyType = (int)FrequencyTypeEnum.Weekly,
                    RandomDelaySecs = scheduleConfig.RandomDelaySecs
                };

                // find index for day
                int offset = 0;
                while (startOfWeek.AddDays(offset).DayOfWeek != day)
                    offset++;

                var targetDate = startOfWeek.AddDays(offset);

                trueConfig.SecondsPast =
                    (int)(targetDate - startOfWeek).TotalSeconds +
                    scheduleConfig.FromTime.Hour * 60 * 60 +
                    scheduleConfig.FromTime.Minutes * 60;

                return trueConfig;
            }

            config.Schedules.AddRange(returnList);
        }


        /// <summary>
        /// Reverses the expansion. Non-placeholder weekly entries that share an hour and minute are
        /// merged into one placeholder whose day flags cover all their weekdays.
        /// </summary>
        public static void CheckForWeeklySchedules(this BackupRuleConfig config)
        {
            var toCheck = config.Schedules?.Where(x => x.FrequencyType == (int)FrequencyTypeEnum.Weekly && !x.Placeholder).ToList();
            if (toCheck is null || !toCheck.Any())
                return;

            var forSettingSorter = new List<(string, ScheduleConfig)>();

            foreach (var schedule in toCheck)
            {
                // The anchor is midnight on the current week's Sunday. Adding SecondsPast
                // therefore gives a moment whose weekday and clock time decode the stored offset:
                // 225000 seconds lands on Tuesday at 14:30.
                var startOfWeek = StartOfWeek(DateTime.Now, DayOfWeek.Sunday);
                var runTime = startOfWeek.AddSeconds(schedule.SecondsPast);
                // Minutes are not zero-padded, so 9:05 becomes "9:5". The string serves only as a
                // grouping key, and distinct hour and minute pairs still give distinct keys.
                var timeString = runTime.Hour.ToString() + ":" + runTime.Minute.ToString();
                forSettingSorter.Add((timeString, schedule));
            }

            var forSetting = forSettingSorter.GroupBy(x => x.Item1);

            var returnList = new List<ScheduleConfig>();

            foreach (var section in forSetting)
            {
                // All entries in a group share a time of day, so the first one supplies the hour,
                // minute and random delay. Delays from the other entries in the group are not
                // carried over.
                var exampleSchedule = section.First().Item2;
                var runTime = StartOfWeek(DateTime.Now, DayOfWeek.Sunday).AddSeconds(exampleSchedule.SecondsPast);

                var scheduleToAdd = new ScheduleConfig
                {
                    Placeholder = true,
                    FrequencyType = (int)FrequencyTypeEnum.Weekly,
                    FromTime = new HourSchedConfig
                    {
                        Hour = runTime.Hour,
                        Minutes = runTime.Minute,
                    },
                    DaysSelect = new DaysOfWeekConfig(),
                    RandomDelaySecs = exampleSchedule.RandomDelaySecs
                };

                // Marks one day flag for each grouped entry. Two entries on the same weekday set
                // that flag only once.
                foreach (var scheduledSection in section.Select(x => x.Item2))
                {
                    var entryRunTime = StartOfWeek(DateTime.Now, DayOfWeek.Sunday).AddSeconds(scheduledSection.SecondsPast);
                    MarkDay(entryRunTime.DayOfWeek, scheduleToAdd);
                }

                returnList.Add(scheduleToAdd);
            }


            // Only non-placeholder weekly entries are replaced. Placeholders already in the list
            // stay, alongside the newly added ones.
            config.Schedules.RemoveWhere(x => x.FrequencyType == (int)FrequencyTypeEnum.Weekly && !x.Placeholder);
            config.Schedules.AddRange(returnList);

            void MarkDay(DayOfWeek day, ScheduleConfig scheduleConfig)
            {
                switch (day)
                {
                    case DayOfWeek.Sunday:
                        scheduleConfig.DaysSelect.Sunday = true;
                        break;
                    case DayOfWeek.Monday:
                        scheduleConfig.DaysSelect.Monday = true;
                        break;
                    case DayOfWeek.Tuesday:
                        scheduleConfig.DaysSelect.Tuesday = true;
                        break;
                    case DayOfWeek.Wednesday:
                        scheduleConfig.DaysSelect.Wednesday = true;
                        break;
                    case DayOfWeek.Thursday:
                        scheduleConfig.DaysSelect.Thursday = true;
                        break;
                    case DayOfWeek.Friday:
                        scheduleConfig.DaysSelect.Friday = true;
                        break;
                    case DayOfWeek.Saturday:
                        scheduleConfig.DaysSelect.Saturday = true;
                        break;
                    // DayOfWeek has seven named values, all handled above, so this branch is
                    // reached only for an integer cast outside 0 to 6.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(day), day, null);
                }
            }
        }

        /// <summary>
        /// Returns midnight on the most recent given weekday on or before dt, or midnight of dt
        /// itself when it already falls on that day.
        /// </summary>
        public static DateTime StartOfWeek(this DateTime dt, DayOfWeek startOfWeek)
        {
            // Adding 7 keeps the remainder non-negative. For a Wednesday (3) with a Sunday (0)
            // start, diff is 3. For a Sunday with a Monday (1) start, (7 - 1) % 7 gives 6.
            int diff = (7 + (dt.DayOfWeek - startOfWeek)) % 7;
            // Date drops the time of day, so SecondsPast offsets are measured from 00:00.
            return dt.AddDays(-1 * diff).Date;
        }

    }
}
