/*
 * Scales a double size value down by powers of 1024 and formats it with one of four beltetra.iid
 * entries; non-double input returns beltetra.iid.Ba().
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    public class DoubleKBToFormattedSizeStringConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // An int or float value is not a boxed double, so it takes the fallback branch.
            if (value is double)
            {
                double kb = (double)value;
                return FormatBytes(kb);
            }
            else
            {
                return beltetra.iid.Ba();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Divides by 1024 while the magnitude is at least 1024, stopping at the last of the four
        /// sizes entries. For example 2,097,152 becomes 2048, then 2, with the third entry; 500
        /// stays 500 with the first entry.
        /// </summary>
        private static string FormatBytes(double bytes, bool valueWasNegative = false)
        {
            string[] sizes = { beltetra.iid.CX(), beltetra.iid.Cx(), beltetra.iid.CY(), beltetra.iid.TH() };
            int order = 0;
            double parsedBytes = bytes;

            while (order < sizes.Length - 1 && (bytes >= 1024 || bytes <= -1024))
            {
                order++;
                parsedBytes = bytes / 1024;
                bytes = bytes / 1024;
            }

            return string.Format(beltetra.iid.Th(), parsedBytes, sizes[order]);
        }
    }
}
