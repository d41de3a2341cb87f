/*
 * Produces display text for an execution type in WPF bindings, with one localized string each for
 * instant, scheduled and on-policy runs; every other input falls back to beltetra.iid.Ba().
 */
using DocuBoard.WPF.Views.WinUpdates.Models;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WinUpdates.Converter {
    public class ExecutionTypeToLocalizableStringConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // A null value or one of another type fails this pattern test and returns early.
            if (!(value is ExecutionType typeSetting)) {
                return beltetra.iid.Ba();
            }

            // A value cast to ExecutionType but outside the three named members lands on the
            // discard arm.
            var colorString = typeSetting switch {
                ExecutionType.Instant => Resources.LocalizedStrings.ExecutionTypeToLocalizableStringConverter_Convert_Direkt,
                ExecutionType.Scheduled => Resources.LocalizedStrings.ExecutionTypeToLocalizableStringConverter_Convert_Geplant,
                ExecutionType.OnPolicy => Resources.LocalizedStrings.ExecutionTypeToLocalizableStringConverter_Convert_zeitgleich_mit_Richtlinie,
                _ => beltetra.iid.Ba(),
            };
            return colorString;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
