/*
 * Renders the ordinal part of a monthly schedule (first through fourth, and last) as localized
 * text for WPF bindings. Each of the five known values returns its own resource string. Null, a
 * value of another type or an unmapped enum number returns beltetra.iid.Ba(). Only the forward
 * direction is supported.
 */
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class MonthlyTimePlanSettingsToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (!(value is MonthlyTimePlanSettings monthlyOptionSetting)) {
                return beltetra.iid.Ba();
            }

            // Last has a case and resource entry of its own, separate from the four numbered
            // ordinals.
            switch (monthlyOptionSetting) {
                case MonthlyTimePlanSettings.First:
                    return Resources.LocalizedStrings.MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_ersten;
                case MonthlyTimePlanSettings.Second:
                    return Resources.LocalizedStrings.MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_zweiten;
                case MonthlyTimePlanSettings.Third:
                    return Resources.LocalizedStrings.MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_dritten;
                case MonthlyTimePlanSettings.Fourth:
                    return Resources.LocalizedStrings.MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_vierten;
                case MonthlyTimePlanSettings.Last:
                    return Resources.LocalizedStrings.MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_letzten;
                default:
                    return beltetra.iid.Ba();
            }
        }
        /// <summary>
        /// Throws on every call, so bindings using this converter must not write back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
