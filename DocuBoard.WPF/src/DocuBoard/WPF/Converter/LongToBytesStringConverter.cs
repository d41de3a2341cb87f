using System;
using System.Globalization;
using System.Windows.Data;
using Units = DocuBoard.Common.Converter.LongToBytesStringConverter;

namespace DocuBoard.WPF.Converter
{
    /// <summary>
    /// Shows a size given in StartByteUnit as text in ToByteUnit (or the largest fitting unit without one).
    /// </summary>
    public class LongToBytesStringConverter : IValueConverter
    {
        public Units.ByteUnit? ToByteUnit { get; set; }

        public Units.OnlyByteUnit StartByteUnit { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            return Units.Convert(System.Convert.ToDouble(value, CultureInfo.InvariantCulture), StartByteUnit, ToByteUnit);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
