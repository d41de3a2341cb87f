/*
 * Maps a G DATA scan priority to localized text for one-way bindings; the three known levels get
 * their own text and anything else shows as empty.
 */
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Views.AntiVirManagment.Converter
{
    public class GDataScanPriorityToStringConverter : IValueConverter
    {
        /// <summary>Converts a value. </summary>
        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            GDataScanPriority priority;
            // Only a boxed GDataScanPriority passes; null or any other type returns an empty
            // string.
            if (value is GDataScanPriority)
            {
                priority = (GDataScanPriority)value;
            }
            else
            {
                return string.Empty;
            }

            // HighShortDuration, Medium and LowLongDuration each get their own text; any other
            // value yields an empty string.
            return priority switch
            {
                GDataScanPriority.HighShortDuration => LocalizedStrings.GDataScanPriorityToStringConverter_Convert_Hoch__Kurze_Laufzeit_,
                GDataScanPriority.Medium => LocalizedStrings.GDataScanPriorityToStringConverter_Convert_Mittel,
                GDataScanPriority.LowLongDuration => LocalizedStrings.GDataScanPriorityToStringConverter_Convert_Niedrig__Lange_Laufzeit_,
                _ => string.Empty,
            };
        }

        /// <summary>Converts a value. </summary>
        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // Reverse binding is not supported and throws.
            throw new NotSupportedException();
        }
    }
}
