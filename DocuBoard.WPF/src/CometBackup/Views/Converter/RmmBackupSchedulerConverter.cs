/*
 * Computes the next scheduled backup run of a Comet user profile for display, given the profile
 * and a time zone name from a multi-binding. It copies the profile into a mutable type, passes
 * each backup rule to BackupRuleHelper.AddWeeklySchedules, and asks RmmBackupScheduler for
 * upcoming runtimes starting now. It returns the first runtime as a local DateTime, or
 * DateTime.MinValue when an input is missing or nothing is scheduled.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup;
using Bradefen.Core.Extensions;
using CometBackupApi.Helper;
using DocuBoard.WPF.Extensions;
using Newtonsoft.Json;
using CometBackupApi.Models.Comet.UserProfile;

namespace DocuBoard.WPF.Views.CometBackup.Views.Converter;

public class RmmBackupSchedulerConverter : IMultiValueConverter
{
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values[0] is not UserProfileConfig userProfileConfig)
            return DateTime.MinValue;

        if (values[1] is not string timezone || string.IsNullOrWhiteSpace(timezone))
            return DateTime.MinValue;

        //Deserialize because we need a mutable object
        var ownProfile = JsonConvert.DeserializeObject<TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.RmmBackup.UserProfile.UserProfileConfig>(
            JsonConvert.SerializeObject(userProfileConfig),
            new JsonSerializerSettings
            {
                MissingMemberHandling = MissingMemberHandling.Ignore
            });

        // Only the deserialized copy is changed here, so the bound profile object stays as it was.
        ownProfile.BackupRules.ForEach(x =>
        {
            BackupRuleHelper.AddWeeklySchedules(x.Value);
        });

        RmmBackupScheduler scheduler = new();

        // The current time is passed as Unix seconds, together with the machine's local zone and
        // the bound zone name.
        var nextExecutionTimes = scheduler.GetNextBackupJobRuntime(ownProfile, DateTimeExtensions.DateTimeToUnixTimeStamp(DateTime.Now), TimeZoneInfo.Local, timezone);
        var nextTimestamp = nextExecutionTimes.FirstOrDefault()?.Timestamp ?? 0;
        var nextExecutionTime = DateTimeOffset.FromUnixTimeSeconds(nextTimestamp).ToLocalTime().DateTime;

        // Timestamp 0 is read as "no next run"; it is checked before any local offset is applied,
        // since the offset can shift the day.
        if (nextTimestamp == 0)
            return DateTime.MinValue;

        return nextExecutionTime;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
