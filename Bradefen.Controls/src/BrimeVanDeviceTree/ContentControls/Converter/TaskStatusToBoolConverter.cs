/*
 * One-way binding converter that yields true only when the bound value is TaskStatus.Running, and
 * false for null or any other status.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Data;

namespace BrimeVanDeviceTree.ContentControls.Converter
{
    public class TaskStatusToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }
            // The unboxing cast needs a boxed TaskStatus; a non-null value of any other type
            // throws InvalidCastException here.
            var task = (TaskStatus)value;
            if (task == TaskStatus.Running)
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack throws, so this converter suits only one-way bindings.
            throw new NotImplementedException();
        }
    }
}
