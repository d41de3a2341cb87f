/*
 * Multi-binding converter that turns a drive's free and maximum byte counts into text showing used
 * and total size in gigabytes, where one gigabyte is 1024³ bytes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace BrimeVanDeviceTree.ContentControls.HardDrive
{
    /// <summary>
    /// This converts the free space and maximum capacity to a human readable string.
    /// </summary>
    public class HardDriveTextConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {

            try
            {
                // A null or still-unresolved binding value gives null. In contrast, unparsable
                // input or any exception gives an empty string.
                if (values.Any(x => x == null) || values.Any(x => x == DependencyProperty.UnsetValue))
                {
                    return null;
                }


                // values[1] is the maximum capacity and values[0] the free space. Both parsing and
                // the final number-to-text step use the current thread culture, not the culture
                // argument.
                decimal maximumCapacity; var isParseable = decimal.TryParse(values[1].ToString(), out maximumCapacity);
                if (!isParseable)
                {
                    return "";
                }
                decimal freeCapacity; isParseable = decimal.TryParse(values[0].ToString(), out freeCapacity);
                if (!isParseable)
                {
                    return "";
                }

                var usedCapacity = maximumCapacity - freeCapacity;

                // Example: a maximum of 536870912000 bytes and 214748364800 bytes free give used
                // 300 and total 500 in the text. Math.Round on decimal rounds midpoints to even.
                var usedCapacityConverted = usedCapacity / 1024 / 1024 / 1024;
                var maxCapacityConverted = maximumCapacity / 1024 / 1024 / 1024;

                return Math.Round(usedCapacityConverted, 1) + "GB von " + Math.Round(maxCapacityConverted, 1) + "GB";
            }
            catch
            {
                // Any exception is swallowed into an empty string, for instance when fewer than
                // two values are bound.
                return "";
            }

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
