/*
 * Multi-value converter that returns the active-device count of one business account. values[0] is
 * the account I3D as an int, and values[1] is a GDataActiveDeviceCounts. GetLastMonthValues
 * chooses between last month's and this month's counts.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings
{
    public class GDataStatisticsConverter : IMultiValueConverter
    {
        public bool GetLastMonthValues { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // UnsetValue shows up while a binding is not yet resolved. Such input, like a null or
            // non-int id, gives -1, which keeps it apart from a real count of 0.
            if (values[0] == null || values.Any(x => x == DependencyProperty.UnsetValue))
            {
                return -1;
            }

            int businessAccountI3D;
            if (values[0] is int i)
            {
                businessAccountI3D = i;
            }
            else
            {
                return -1;
            }

            if (!(values[1] is GDataActiveDeviceCounts activeDeviceCounts))
            {
                return -1;
            }

            // GetLastMonthValues is set per converter instance, so separate instances can show
            // this month and last month side by side.
            var counts = GetLastMonthValues ? activeDeviceCounts.LastMonthCounts : activeDeviceCounts.ThisMonthCounts;
            // The first entry for the account wins. For account 7 with an entry {7, 12} the result
            // is 12; with no entry for 7 it is 0.
            var count = counts.FirstOrDefault(x => x.BusinessAccountI3D == businessAccountI3D);
            if (count == null)
            {
                return 0;
            }

            return count.Count;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
