using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Converter
{
    /// <summary>
    /// Formats a boxed long byte count as a localized size string with up to two decimals, from
    /// bytes up to petabytes.
    /// </summary>
    public class FileSizeToUnitConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            long size;
            // Only a boxed long is accepted. An int or a null gets the N/A text.
            if (value is long) size = (long) value;
            else
                return LocalizedStrings.FileSizeToUnitConverter_NA;

            double sizeDouble = size;
            // The loop always runs at least once, so unit is 1 or more and zero or negative sizes
            // are shown in bytes. Example: 2048 goes to 2, then 0.00195, so unit 2 gives "2 KB".
            // Exactly 1024 stops at 1.0 and shows "1024 B".
            int unit = 0;
            do
            {
                sizeDouble /= 1024;
                unit++;
            } while (sizeDouble > 1);

            switch (unit)
            {
                //B
                case 1:
                    // Multiplying by 1024 undoes the last division, which took the value below 1.
                    return string.Format(LocalizedStrings.FileSizeToUnitConverter_ByteVal, Math.Round(sizeDouble * 1024, 2));
                //KB
                case 2:
                    return string.Format(LocalizedStrings.FileSizeToUnitConverter_KbVal, Math.Round(sizeDouble * 1024, 2));
                //MB
                case 3:
                    return string.Format(LocalizedStrings.FileSizeToUnitConverter_MbVal, Math.Round(sizeDouble * 1024, 2));
                //GB
                case 4:
                    return string.Format(LocalizedStrings.FileSizeToUnitConverter_GbVal, Math.Round(sizeDouble * 1024, 2));
                //TB
                case 5:
                    return string.Format(LocalizedStrings.FileSizeToUnitConverter_TbVal, Math.Round(sizeDouble * 1024, 2));
                //PB
                case 6:
                    return string.Format(LocalizedStrings.FileSizeToUnitConverter_PbVal, Math.Round(sizeDouble * 1024, 2));
                // Anything needing more than six divisions, beyond the PB range, falls back to
                // N/A.
                default:
                    return LocalizedStrings.FileSizeToUnitConverter_NA;
            }
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //Not supported
            throw new NotSupportedException();
        }

        #endregion
    }
}
