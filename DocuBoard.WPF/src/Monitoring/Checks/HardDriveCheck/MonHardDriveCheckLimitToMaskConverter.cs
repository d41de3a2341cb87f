/*
 * One-way WPF converter that picks an input mask string from a bool: true, or any non-bool value,
 * gives the resource named ..._GBMaske, and false gives ..._ProzentMaske.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HardDriveCheck
{
    public class MonHardDriveCheckLimitToMaskConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is bool isAbsolute)) return Resources.LocalizedStrings.MonHardDriveCheckLimitToMaskConverter_GBMaske;
            return isAbsolute ? Resources.LocalizedStrings.MonHardDriveCheckLimitToMaskConverter_GBMaske : Resources.LocalizedStrings.MonHardDriveCheckLimitToMaskConverter_ProzentMaske;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported; converting back throws.
            throw new NotSupportedException();
        }
    }
}
