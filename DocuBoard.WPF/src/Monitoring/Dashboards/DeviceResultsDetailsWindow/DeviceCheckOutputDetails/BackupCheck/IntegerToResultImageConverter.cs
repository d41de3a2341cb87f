/*
 * One-way WPF value converter that maps an integer status to an image resource link.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.BackupCheck
{
    public class IntegerToResultImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int intValue)
            {
                if (intValue == 0)
                {
                    return ResourceLinks.MonCheckOk;
                }
            }

            // Only a boxed int equal to 0 gets the OK image; any other int, null, or a non-int
            // value such as a long 0 falls through to the error image.
            return ResourceLinks.MonCheckError;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
