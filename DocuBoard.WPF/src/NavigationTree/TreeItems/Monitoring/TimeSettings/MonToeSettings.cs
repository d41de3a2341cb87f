/*
 * Decides whether a monitoring service mode is in effect at the current local time. A one-off
 * setting is active only strictly between its start and end. A repeating setting first checks the
 * current time of day against a daily window, which may wrap past midnight. It then applies the
 * Daily, Weekly or Monthly rule, and Monthly calls CheckDayOfWeek to match the day's position in
 * the month.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ServiceMode;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.ChecklistArea;
using System;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.TimeSettings
{
    public class MonToeSettings
    {
        public static bool ServiceModesIsActive(MonServiceModeDTO timingSetting)
        {
            // A null Repeat counts as non-repeating. Comparisons with a null StartTime or EndTime
            // are false, so such a setting is reported inactive.
            if(timingSetting.TimingSetting.Repeat != true)
            {
                if(DateTime.Now > timingSetting.TimingSetting.StartTime)
                {
                    if (DateTime.Now < timingSetting.TimingSetting.EndTime)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }

            var now = DateTime.Now;

            // Only the time of day is kept for a repeating window. The casts throw if either time
            // is null.
            DateTime storeStartTime = (DateTime)timingSetting.TimingSetting.StartTime;
            TimeSpan startTime = storeStartTime.TimeOfDay;
            DateTime storeEndTime = (DateTime)timingSetting.TimingSetting.EndTime;
            TimeSpan endTime = storeEndTime.TimeOfDay;

            // The first test covers a same-day window such as 09:00–17:00, with both ends
            // inclusive. The second covers a window that crosses midnight, such as 22:00–06:00. If
            // start equals end, both tests fail and the setting is never active.
            if (!(startTime < endTime && now.TimeOfDay >= startTime && now.TimeOfDay <= endTime))
                if (!(startTime > endTime && (now.TimeOfDay >= startTime || now.TimeOfDay <= endTime)))   
                    return false;

            // At 02:00 inside a 22:00–06:00 window, the active period began the previous day.
            // Shifting now back one day makes the weekday and date checks use that starting day.
            if(startTime > endTime && now.TimeOfDay <= endTime)
                now = now.AddDays(-1);

            // Any interval kind without a case here falls through to false.
            switch (timingSetting.TimingSetting.Interval)
            {
                case Bradefen.Interfaces.Time.TimingSettingsIntervalKinds.Daily:
                    return true;

                case Bradefen.Interfaces.Time.TimingSettingsIntervalKinds.Weekly:
                    {
                        // This uses the possibly shifted date. A Sunday 22:00 start therefore
                        // still counts as Sunday on Monday at 02:00.
                        var day = now.DayOfWeek;
                        switch (day)
                        {
                            case DayOfWeek.Monday:
                                return timingSetting.TimingSetting.Monday == true;

                            case DayOfWeek.Tuesday:
                                return timingSetting.TimingSetting.Tuesday == true;

                            case DayOfWeek.Wednesday:
                                return timingSetting.TimingSetting.Wednesday == true;

                            case DayOfWeek.Thursday:
                                return timingSetting.TimingSetting.Thursday == true;

                            case DayOfWeek.Friday:
                                return timingSetting.TimingSetting.Friday == true;

                            case DayOfWeek.Saturday:
                                return timingSetting.TimingSetting.Saturday == true;

                            case DayOfWeek.Sunday:
                                return timingSetting.TimingSetting.Sunday == true;

                            default:
                                break;
                        }
                    }
                    break;

                case Bradefen.Interfaces.Time.TimingSettingsIntervalKinds.Monthly:
                    // Only weekday options are handled. Any other SelectedDayOption returns false.
                    switch(timingSetting.TimingSetting.SelectedDayOption)
                    {
                        case RecurrenceDayOption.Monday:
                            return CheckDayOfWeek(DayOfWeek.Monday, now, timingSetting.TimingSetting);

                        case RecurrenceDayOption.Tuesday:
                            return CheckDayOfWeek(DayOfWeek.Tuesday, now, timingSetting.TimingSetting);

                        case RecurrenceDayOption.Wednesday:
                            return CheckDayOfWeek(DayOfWeek.Wednesday, now, timingSetting.TimingSetting);

                        case RecurrenceDayOption.Thursday:
                            return CheckDayOfWeek(DayOfWeek.Thursday, now, timingSetting.TimingSetting);

                        case RecurrenceDayOption.Friday:
                            return  CheckDayOfWeek(DayOfWeek.Friday, now, timingSetting.TimingSetting);

                        case RecurrenceDayOption.Saturday:
                            return  CheckDayOfWeek(DayOfWeek.Saturday, now, timingSetting.TimingSetting);

                        case RecurrenceDayOption.Sunday:
                            return  CheckDayOfWeek(DayOfWeek.Sunday, now, timingSetting.TimingSetting);
                    }
                    break;
            }

            return false;
        }

        private static bool CheckDayOfWeek(DayOfWeek dayofWeek, DateTime dateTime, TaldaLia.Bradefen.WebServices.Entities.Time.TimingSettingDTO timingSetting)
        {
            // Fifth is treated as the last occurrence of the weekday in the current month, so
            // months with only four of that weekday still get a match.
            if(timingSetting.DaySeedOption == ChecklistRecurrenceDaySeedOption.Fifth)
            {
                return DateTimeExtensions.LastDayOfWeekInMonth(DateTime.Today, dayofWeek).Date == dateTime.Date;
            }
            else
            {
                // The calendar month is taken from DateTime.Today, not from dateTime. Only the
                // dates are compared, with the seed option's integer value passed to SelfOrNext.
                return DateTimeExtensions.SelfOrNext(DateTimeExtensions.FirstDayOfMonth(DateTime.Today), dayofWeek, (int)timingSetting.DaySeedOption).Date == dateTime.Date;
            }
        }
    }
}
