using System;
using System.Globalization;
using System.Windows.Data;

namespace Zenvirix.DevExpressControls.Controls.NetworkScan.Converters
{
    /// <summary>
    /// Shows a number of bytes in the largest unit that keeps the value at 1 or more
    /// (B, KB, MB, GB, TB; steps of 1024), with up to two decimals.
    /// </summary>
    public class ConvertBytesToByteSizeConverter : IValueConverter
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB" };

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            double bytes;
            try
            {
                bytes = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (Exception exception) when (exception is FormatException || exception is InvalidCastException || exception is OverflowException)
            {
                return value;
            }

            var unit = 0;
            while (Math.Abs(bytes) >= 1024 && unit < Units.Length - 1)
            {
                bytes /= 1024;
                unit++;
            }

            return string.Format(culture ?? CultureInfo.CurrentCulture, "{0:0.##} {1}", bytes, Units[unit]);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
