using System;
using System.Collections.Generic;
using System.Linq;
using CometBackupApi.Models.Comet.UserProfile;
using RmmUserProfile = TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile;

namespace CometBackupApi.Helper
{
    /// <summary>One coming run of a backup rule, as Unix seconds.</summary>
    public class RmmBackupScheduledRun
    {
        public string BackupRuleId { get; set; }

        public long Timestamp { get; set; }
    }

    /// <summary>
    /// Works out when the schedules of a profile's backup rules run next. A schedule's SecondsPast
    /// counts from the start of its period (hour, day, week from Sunday, month) in the device's
    /// timezone; a periodic schedule repeats every Offset seconds.
    /// </summary>
    public class RmmBackupScheduler
    {
        /// <summary>The next run of every schedule after now, earliest first.</summary>
        public List<RmmBackupScheduledRun> GetNextBackupJobRuntime(RmmUserProfile.UserProfileConfig profile, long now, TimeZoneInfo localZone, string timezone)
        {
            var zone = FindZone(timezone) ?? localZone;
            var runs = new List<RmmBackupScheduledRun>();
            foreach (var rule in profile?.BackupRules ?? new Dictionary<string, RmmUserProfile.BackupRuleConfig>())
            {
                foreach (var schedule in rule.Value?.Schedules ?? new List<RmmUserProfile.ScheduleConfig>())
                {
                    var next = GetNextRun(schedule, now, zone);
                    if (next.HasValue)
                    {
                        runs.Add(new RmmBackupScheduledRun { BackupRuleId = rule.Key, Timestamp = next.Value });
                    }
                }
            }

            return runs.OrderBy(x => x.Timestamp).ToList();
        }

        private static long? GetNextRun(RmmUserProfile.ScheduleConfig schedule, long now, TimeZoneInfo zone)
        {
            if (schedule.FrequencyType == (int)FrequencyTypeEnum.Minutes)
            {
                if (schedule.Offset <= 0)
                {
                    return null;
                }

                var passed = (now - schedule.SecondsPast) % schedule.Offset;
                return now + (passed < 0 ? -passed : schedule.Offset - passed);
            }

            var local = TimeZoneInfo.ConvertTimeFromUtc(DateTimeOffset.FromUnixTimeSeconds(now).UtcDateTime, zone);
            DateTime periodStart;
            Func<DateTime, DateTime> nextPeriod;
            switch (schedule.FrequencyType)
            {
                case (int)FrequencyTypeEnum.Hours:
                    periodStart = local.Date.AddHours(local.Hour);
                    nextPeriod = x => x.AddHours(1);
                    break;
                case (int)FrequencyTypeEnum.Daily:
                    periodStart = local.Date;
                    nextPeriod = x => x.AddDays(1);
                    break;
                case (int)FrequencyTypeEnum.Weekly:
                    periodStart = local.Date.AddDays(-(int)local.DayOfWeek);
                    nextPeriod = x => x.AddDays(7);
                    break;
                case (int)FrequencyTypeEnum.Monthly:
                    periodStart = new DateTime(local.Year, local.Month, 1);
                    nextPeriod = x => x.AddMonths(1);
                    break;
                default:
                    return null;
            }

            var run = periodStart.AddSeconds(schedule.SecondsPast);
            while (run <= local)
            {
                periodStart = nextPeriod(periodStart);
                run = periodStart.AddSeconds(schedule.SecondsPast);
            }

            var utc = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(run, DateTimeKind.Unspecified), zone);
            return new DateTimeOffset(utc).ToUnixTimeSeconds();
        }

        private static TimeZoneInfo FindZone(string timezone)
        {
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById(timezone);
            }
            catch (TimeZoneNotFoundException)
            {
                return null;
            }
            catch (InvalidTimeZoneException)
            {
                return null;
            }
        }
    }
}
