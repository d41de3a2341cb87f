/*
 * Maps an int speed limit to a checkbox state and back. Any value above zero reads as checked, so
 * 0 and negatives read as unchecked; checking writes 1 and unchecking writes 0. A value of the
 * wrong type in either direction throws InvalidArgumentException.
 */
using System;
using System.Globalization;
using Microsoft.SqlServer.Management.Common;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Converter
{
    public class LimitVaultSpeedConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int speed;

            if (value is int speedInt)
            {
                speed = speedInt;
            }
            else
            {
                throw new InvalidArgumentException();
            }

            return speed > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isChecked;

            if (value is bool isCheckedBool)
            {
                isChecked = isCheckedBool;
            }
            else
            {
                throw new InvalidArgumentException();
            }

            return isChecked ? 1 : 0;
        }
    }
}
