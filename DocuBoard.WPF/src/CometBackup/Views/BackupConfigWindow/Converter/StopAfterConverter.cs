/*
 * Combines several int bindings into one checkbox state: checked when every value is an int and at
 * least one is above zero, while a null array or any non-int gives false. Checking writes 1 to the
 * first binding and 0 to the second, unchecking writes 0 to both, and a non-bool throws
 * InvalidArgumentException.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Microsoft.SqlServer.Management.Common;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Converter
{
    public class StopAfterConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null && values.All(x => x is int))
            {
                return values.Cast<int>().Any(x => x > 0);
            }

            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            var isChecked = false;

            if (value is bool isCheckedBool)
            {
                isChecked = isCheckedBool;
            }
            else
            {
                throw new InvalidArgumentException();
            }

            return isChecked ? new object[] { 1, 0 } : new object[] { 0, 0 };
        }
    }
}
