/*
 * Shows a delay stored in seconds as whole minutes and stores edited minutes back as seconds.
 * Converting truncates, so 150 seconds shows as 2 and saving 2 writes 120. Null, unset or non-int
 * values give 0 in both directions instead of throwing.
 */
using System;
using System.Globalization;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow.Converter
{
    public class RandomDelaySecsConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int randomDelaySecs;

            if (value is int randomDelaySecsInt && value != System.Windows.DependencyProperty.UnsetValue)
            {
                randomDelaySecs = randomDelaySecsInt;
            }
            else
            {
                return 0;
            }

            return randomDelaySecs / 60;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var minutes = 0;

            if (value is int minutesInt && value != System.Windows.DependencyProperty.UnsetValue)
            {
                minutes = minutesInt;
            }
            else
            {
                return 0;
            }

            return minutes * 60;
        }
    }
}
