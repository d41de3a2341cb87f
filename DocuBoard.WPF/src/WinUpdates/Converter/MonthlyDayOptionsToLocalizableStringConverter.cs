/*
 * Turns a weekday option from the policy models into its localized day name for WPF display. A
 * plain switch returns a resource string for each day from Monday through Sunday. Any value that
 * matches none of those cases, as well as null or a value of another type, produces
 * beltetra.iid.Ba(). The converter cannot convert back.
 */
using DocuBoard.WPF.Views.WinUpdates.Models.Policy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class MonthlyDayOptionsToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // The pattern also unboxes the value, so the switch below works on the typed enum.
            if (!(value is MonthlyDayOptions weekday)) {
                return beltetra.iid.Ba();
            }

            switch (weekday) {
                case MonthlyDayOptions.Monday:
                    return Resources.LocalizedStrings.MonthlyDayOptionsToLocalizableStringConverter_Convert_Montag;
                case MonthlyDayOptions.Tuesday:
                    return Resources.LocalizedStrings.MonthlyDayOptionsToLocalizableStringConverter_Convert_Dienstag;
                case MonthlyDayOptions.Wednesday:
                    return Resources.LocalizedStrings.MonthlyDayOptionsToLocalizableStringConverter_Convert_Mittwoch;
                case MonthlyDayOptions.Thursday:
                    return Resources.LocalizedStrings.MonthlyDayOptionsToLocalizableStringConverter_Convert_Donnerstag;
                case MonthlyDayOptions.Friday:
                    return Resources.LocalizedStrings.MonthlyDayOptionsToLocalizableStringConverter_Convert_Freitag;
                case MonthlyDayOptions.Saturday:
                    return Resources.LocalizedStrings.MonthlyDayOptionsToLocalizableStringConverter_Convert_Samstag;
                case MonthlyDayOptions.Sunday:
                    return Resources.LocalizedStrings.MonthlyDayOptionsToLocalizableStringConverter_Convert_Sonntag;
                // Reached by any MonthlyDayOptions value other than the seven day members, such as
                // a number outside those cases.
                default:
                    return beltetra.iid.Ba();
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
