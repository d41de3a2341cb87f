/*
 * Combines a TimingSetting with a first-run flag in a multi-binding. A true flag selects the
 * start-of-device text; otherwise the text comes from TimingSettingsTextConverter.
 */
using DocuBoard.WPF.Views.General;
using System;
using System.Globalization;
using System.Windows.Data;
using LocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.ServiceMode.Converter
{
    public class TimingSettingsTextMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // values[0] is read before the length is checked, so the binding must supply at least
            // one value. Null in that slot gives the no-settings message.
            if (values[0] == null)
                return Resources.LocalizedStrings.TimingSettingsTextMultiConverter_NoTimeSettingsMade;

            string timingString = string.Empty;

            if (values.Length != 2)
                return timingString;

            if (!(values[0] is TimingSetting timingSetting))
                return timingString;

            bool isFirstTaskRun;

            // A missing or non-bool second value gives empty text instead of defaulting to false.
            if (values[1] is bool boolean)
            {
                isFirstTaskRun = boolean;
            }
            else
            {
                return timingString;
            }

            if (isFirstTaskRun)
                return LocalizedStrings.TimingSettingsTextMultiConverter_WhenStartingDevice;

            // A new TimingSettingsTextConverter is created per call and given the same arguments,
            // so its null and start-time checks apply again.
            return new TimingSettingsTextConverter().Convert(values[0], targetType, parameter, culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
