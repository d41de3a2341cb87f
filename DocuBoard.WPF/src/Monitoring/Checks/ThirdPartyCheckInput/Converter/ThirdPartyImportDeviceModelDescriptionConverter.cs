/*
 * One-way value converter that turns a ThirdPartyImportDeviceModel into summary text built from
 * its check count and job count.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.Model;
using beltetra;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.Converter
{
    public class ThirdPartyImportDeviceModelDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other value, null included, yields an empty string.
            if (!(value is ThirdPartyImportDeviceModel model))
            {
                return string.Empty;
            }

            // iid.VG() is the format string; argument 0 is the ImportChecks count and argument 1
            // the ImportJobs count.
            return string.Format(iid.VG(), model.ImportChecks.Count, model.ImportJobs.Count);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
