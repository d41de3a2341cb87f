/*
 * Builds a one-line readable summary of a ScheduleConfig, reading SecondsPast differently for each
 * FrequencyTypeEnum value. Daily treats it as a Unix timestamp, Hours as seconds after midnight,
 * Minutes and RunContinuously as an interval, and Monthly as an offset from the first of the
 * current month. Weekly instead lists the selected days plus FromTime. The Daily and Minutes
 * branches write defaults back into the passed config, so converting also changes the bound
 * object. Custom, unknown frequencies and non-ScheduleConfig values give an empty string, and
 * ConvertBack throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using CometBackupApi.Models.Comet;
using Bradefen.Core.Extensions;
using CometBackupApi.Models.Comet.UserProfile;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Converter
{
    public class FrequencyTypeDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is ScheduleConfig config))
            {
                return string.Empty;
            }

            switch ((FrequencyTypeEnum)(config.FrequencyType))
            {
                case FrequencyTypeEnum.Daily:
                    // A zero timestamp is replaced with today's midnight, and that value is
                    // written into config itself.
                    if (config.SecondsPast == 0)
                    {
                        config.SecondsPast = (int)DateTime.Today.DateTimeToUnixTimeStamp();
                    }

                    var day = config.SecondsPast.UnixTimeStampToDateTime();
                    return day.ToShortDateString() + LocalizedStrings.Um + GetLeadingZero(day.Hour) + LocalizedStrings.Doppelpunkt + GetLeadingZero(day.Minute);
                case FrequencyTypeEnum.Hours:
                    // SecondsPast counts from midnight here: 5400 gives 01:30, and values of a day
                    // or more wrap into the next day's hour.
                    var hours = DateTime.Today.AddSeconds(config.SecondsPast);
                    return LocalizedStrings.FrequencyTypeDescriptionConverter_Convert_Stündlich + GetLeadingZero(hours.Hour) + LocalizedStrings.Doppelpunkt + GetLeadingZero(hours.Minute);
                case FrequencyTypeEnum.Minutes:
                    config.DaysSelect ??= new DaysOfWeekConfig();

                    // The interval is in whole minutes, so SecondsPast 900 shows 15 and 90 shows
                    // 1; a missing FromTime or ToTime shows as 00:00.
                    return string.Format(LocalizedStrings.FrequencyTypeDescriptionConverter_Convert_Alle__0___Minuten__kann_nur_zwischen__1__Doppelpunkt_2_Uhr___3__Doppelpunkt_4_Uhr_starten_, config.SecondsPast / 60, GetLeadingZero(config.FromTime?.Hour ?? 0), GetLeadingZero(config.FromTime?.Minutes ?? 0),
                        GetLeadingZero(config.ToTime?.Hour ?? 0), GetLeadingZero(config.ToTime?.Minutes ?? 0));
                case FrequencyTypeEnum.Weekly:
                    // Days are listed Monday to Sunday in that fixed order; a null DaysSelect
                    // leaves the list empty, so only the time part remains.
                    string days = string.Join(LocalizedStrings.Strichpunkt, GetSelectedDays(config.DaysSelect));
                    return days + LocalizedStrings.FrequencyTypeDescriptionConverter_Convert__um + GetLeadingZero(config.FromTime?.Hour ?? 0) + LocalizedStrings.Doppelpunkt + GetLeadingZero(config.FromTime?.Minutes ?? 0);
                case FrequencyTypeEnum.Monthly:
                    return CalculateDayOfMonths(config.SecondsPast);
                case FrequencyTypeEnum.RunContinuously:
                    // Both values are seconds turned into a TimeSpan, so 3600 formats as 01:00:00;
                    // the resource receives the sleeping time as {0} and the offset as {1}.
                    var offset = new TimeSpan(0, 0, config.Offset);
                    var sleepingTime = new TimeSpan(0, 0, config.SecondsPast);
                    return string.Format(LocalizedStrings.FrequencyTypeDescriptionConverter_Convert_Alle__0___Es_verstreichen__1__Minuten_zwischen_den_Jobs, sleepingTime, offset);
                default:
                    return string.Empty;
                case FrequencyTypeEnum.Custom:
                    return string.Empty;
            }
        }

        private List<string> GetSelectedDays(DaysOfWeekConfig configDaysSelect)
        {
            List<string> backUpDays = new List<string>();

            if (configDaysSelect == null)
            {
                return backUpDays;
            }

            if (configDaysSelect.Monday)
            {
                backUpDays.Add(LocalizedStrings.BackupViewModel_ScheduleConfigChangedCommand_Mo);
            }

            if (configDaysSelect.Tuesday)
            {
                backUpDays.Add(LocalizedStrings.BackupViewModel_ScheduleConfigChangedCommand_Di);
            }

            if (configDaysSelect.Wednesday)
            {
                backUpDays.Add(LocalizedStrings.BackupViewModel_ScheduleConfigChangedCommand_Mi);
            }

            if (configDaysSelect.Thursday)
            {
                backUpDays.Add(LocalizedStrings.BackupViewModel_ScheduleConfigChangedCommand_Do);
            }

            if (configDaysSelect.Friday)
            {
                backUpDays.Add(LocalizedStrings.BackupViewModel_ScheduleConfigChangedCommand_Fr);
            }

            if (configDaysSelect.Saturday)
            {
                backUpDays.Add(LocalizedStrings.BackupViewModel_ScheduleConfigChangedCommand_Sa);
            }

            if (configDaysSelect.Sunday)
            {
                backUpDays.Add(LocalizedStrings.BackupViewModel_ScheduleConfigChangedCommand_So);
            }

            return backUpDays;
        }

        /// <summary>
        /// Pads single-digit values to two characters: 7 gives 07, while 12 stays 12.
        /// </summary>
        private string GetLeadingZero(int time)
        {
            return time < 10 ? $@"0{time}" : $@"{time}";
        }

        /// <summary>
        /// secondsPast is an offset from midnight on the first of the current month, so 183600
        /// seconds, which is two days and three hours, gives day 3 at 03:00. Because the base month
        /// changes, offsets past the 28th can roll into the next month in shorter months.
        /// </summary>
        private string CalculateDayOfMonths(int secondsPast)
        {
            var now = DateTime.Now;
            var today = new DateTime(now.Year, now.Month, 1);
            var onTime = today.AddSeconds(secondsPast);
            return string.Format(LocalizedStrings.FrequencyTypeDescriptionConverter_Convert_Am__0__ab__1__Doppelpunkt_2_Uhr, onTime.Day, GetLeadingZero(onTime.Hour), GetLeadingZero(onTime.Minute));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
