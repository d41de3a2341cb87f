/*
 * Builds one readable sentence describing a TimingSetting schedule for display. Convert first
 * screens out null, wrong-typed and start-less values with fixed messages, then splits on Repeat.
 * A one-off setting becomes a date or a date range. A repeating one is assembled from an interval
 * word, optional day detail and a closing time or time range. Weekly detail comes from
 * GetWeekDays, and monthly detail names an ordinal and a weekday. TimingSettingsTextMultiConverter
 * calls Convert here after its own checks, so both share this text.
 */
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.Time;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using LocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.ServiceMode.Converter
{
    public class TimingSettingsTextConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The text is accumulated in this string; it stays empty for inputs that are not a
            // TimingSetting.
            string timingString = string.Empty;

            // Null means no schedule exists yet and gets its own message, unlike a value of the
            // wrong type, which gives empty text.
            if (value == null)
                return Resources.LocalizedStrings.TimingSettingsTextMultiConverter_NoTimeSettingsMade;

            if (!(value is TimingSetting timingSetting))
                return timingString;

            // Every later branch reads StartTime, so a missing start time stops here with an
            // explanatory message.
            if (!timingSetting.StartTime.HasValue)
                return LocalizedStrings.TimingSettingsTextConverter_InvalidTimeSettingNoStartTimeSet;

            // One-off schedule: with an end time, the result is the from-to resource filled with
            // both values in the TimingSetting_DateFormatter format. Without one, it is the Am
            // resource, a space and the formatted start. The early return means no interval text
            // is added.
            if (!timingSetting.Repeat)
            {
                timingString += timingSetting.EndTime.HasValue ? string.Format(LocalizedStrings.TimingSettingsTextConverter_Convert_von__0__bis__1__, timingSetting.StartTime.Value.ToString(Resources.LocalizedStrings.TimingSetting_DateFormatter),
                    timingSetting.EndTime.Value.ToString(Resources.LocalizedStrings.TimingSetting_DateFormatter)) : Resources.LocalizedStrings.ScheduledTaskPreview_GenerateProsaText_Am + " " + timingSetting.StartTime.Value.ToString(Resources.LocalizedStrings.TimingSetting_DateFormatter);
                return timingString;
            }

            // Repeating schedule: an interval word and a trailing space are appended first. An
            // Interval outside the five cases appends nothing, and only the time part follows.
            switch (timingSetting.Interval)
            {
                case TimingSettingsIntervalKinds.Daily:
                    {
                        timingString += LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Täglich + " ";
                        break;
                    }
                case TimingSettingsIntervalKinds.Weekly:
                    {
                        timingString += LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Wöchentlich + " ";
                        // GetWeekDays adds the selected days; in its list form its result ends
                        // with a space.
                        timingString += GetWeekDays(timingSetting);
                        break;
                    }
                case TimingSettingsIntervalKinds.Monthly:
                    {
                        // The monthly prefix is followed by the literal text ", jeden " instead of
                        // a resource string.
                        timingString += LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Monatlich + ", jeden ";

                        // The ordinal comes from DaySeedOption. A value other than First to Fourth
                        // or Last appends nothing, so the text goes straight to the weekday.
                        if (timingSetting.DaySeedOption == ChecklistRecurrenceDaySeedOption.First)
                        {
                            timingString += LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Ersten + " ";
                        }
                        else if (timingSetting.DaySeedOption == ChecklistRecurrenceDaySeedOption.Second)
                        {
                            timingString += LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Zweiten + " ";
                        }
                        else if (timingSetting.DaySeedOption == ChecklistRecurrenceDaySeedOption.Third)
                        {
                            timingString += LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Dritten + " ";
                        }
                        else if (timingSetting.DaySeedOption == ChecklistRecurrenceDaySeedOption.Fourth)
                        {
                            timingString += LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Vierten + " ";
                        }
                        else if (timingSetting.DaySeedOption == ChecklistRecurrenceDaySeedOption.Last)
                        {
                            timingString += LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Letzten + " ";
                        }

                        // The weekday comes from SelectedDayOption, with a trailing space. For
                        // example, First and Tuesday append the Ersten and Dienstag resources,
                        // each followed by a space.
                        if (timingSetting.SelectedDayOption == RecurrenceDayOption.Monday)
                        {
                            timingString += LocalizedStrings.PolicySettingsView_Montag + " ";
                        }
                        else if (timingSetting.SelectedDayOption == RecurrenceDayOption.Tuesday)
                        {
                            timingString += LocalizedStrings.PolicySettingsView_Dienstag + " ";
                        }
                        else if (timingSetting.SelectedDayOption == RecurrenceDayOption.Wednesday)
                        {
                            timingString += LocalizedStrings.PolicySettingsView_Mittwoch + " ";
                        }
                        else if (timingSetting.SelectedDayOption == RecurrenceDayOption.Thursday)
                        {
                            timingString += LocalizedStrings.PolicySettingsView_Donnerstag + " ";
                        }
                        else if (timingSetting.SelectedDayOption == RecurrenceDayOption.Friday)
                        {
                            timingString += LocalizedStrings.PolicySettingsView_Freitag + " ";
                        }
                        else if (timingSetting.SelectedDayOption == RecurrenceDayOption.Saturday)
                        {
                            timingString += LocalizedStrings.PolicySettingsView_Samstag + " ";
                        }
                        else if (timingSetting.SelectedDayOption == RecurrenceDayOption.Sunday)
                        {
                            timingString += LocalizedStrings.PolicySettingsView_Sonntag + " ";
                        }

                        break;
                    }
                case TimingSettingsIntervalKinds.Quarterly:
                    // Quarterly and Yearly add only their interval word; no day detail is built
                    // for them.
                    timingString += LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Quartalsweise + " ";
                    break;
                case TimingSettingsIntervalKinds.Yearly:
                    timingString += LocalizedStrings.TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Jährlich + " ";
                    break;
            }

            // Repeating schedules show only the clock time, via ToShortTimeString, which uses the
            // thread's current culture rather than the culture argument. With an end time, the
            // from-to resource is filled with the start and end times; otherwise the um resource
            // gets the start time. GetValueOrDefault cannot fall back to the default here, because
            // StartTime was checked above.
            timingString += timingSetting.EndTime.HasValue ? string.Format(LocalizedStrings.TimingSettingsTextConverter_Convert_von__0__bis__1__, timingSetting.StartTime.GetValueOrDefault().ToShortTimeString(),
                timingSetting.EndTime.Value.ToShortTimeString()) : string.Format(LocalizedStrings.TimingSettingsTextConverter_Convert_um__0_, timingSetting.StartTime.GetValueOrDefault().ToShortTimeString());
            return timingString;
        }
        /// <summary>
        /// Describes the ticked days of a weekly schedule. Three exact patterns get a single
        /// phrase: all seven days, Monday to Friday alone, and Saturday plus Sunday alone. Any
        /// other mix, for example Monday and Thursday, lists the day names in Monday-to-Sunday
        /// order, joined by the And resource and ending with a space.
        /// </summary>
        private string GetWeekDays(TimingSetting timingSetting)
        {
            if (timingSetting.Monday && timingSetting.Tuesday && timingSetting.Wednesday && timingSetting.Thursday && timingSetting.Friday && timingSetting.Saturday && timingSetting.Sunday)
            {
                return LocalizedStrings.TimingSettingsTextConverter_GetWeekDays_jeden_Tag_;
            }

            if (timingSetting.Monday && timingSetting.Tuesday && timingSetting.Wednesday && timingSetting.Thursday && timingSetting.Friday && !timingSetting.Saturday && !timingSetting.Sunday)
            {
                return LocalizedStrings.TimingSettingsTextConverter_GetWeekDays_wochentags_;
            }

            // The weekend phrase needs all five weekdays unset, so Friday, Saturday and Sunday
            // together goes to the list below.
            if (!timingSetting.Monday && !timingSetting.Tuesday && !timingSetting.Wednesday && !timingSetting.Thursday && !timingSetting.Friday && timingSetting.Saturday && timingSetting.Sunday)
            {
                return LocalizedStrings.TimingSettingsTextConverter_GetWeekDays_am_Wochenende_;
            }
            else
            {
                var days = new System.Collections.Generic.List<string>();

                if (timingSetting.Monday)
                {
                    days.Add(LocalizedStrings.PolicySettingsView_Montag);
                }
                if (timingSetting.Tuesday)
                {
                    days.Add(LocalizedStrings.PolicySettingsView_Dienstag);
                }
                if (timingSetting.Wednesday)
                {
                    days.Add(LocalizedStrings.PolicySettingsView_Mittwoch);
                }
                if (timingSetting.Thursday)
                {
                    days.Add(LocalizedStrings.PolicySettingsView_Donnerstag);
                }
                if (timingSetting.Friday)
                {
                    days.Add(LocalizedStrings.PolicySettingsView_Freitag);
                }
                if (timingSetting.Saturday)
                {
                    days.Add(LocalizedStrings.PolicySettingsView_Samstag);
                }
                if (timingSetting.Sunday)
                {
                    days.Add(LocalizedStrings.PolicySettingsView_Sonntag);
                }

                // With no day ticked, the list is empty and the result is a single space.
                return String.Join(LocalizedStrings.TimingSettingsTextMultiConverter_And, days) + " ";
            }

        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Reverse conversion is not supported and throws.
            throw new NotSupportedException();
        }

        #endregion
    }
}
