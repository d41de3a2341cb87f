/*
 * Makes type-specific filter settings visible in a WPF view only for three filter targets: the
 * counter result, the SNMP string result and the performance counter. Every other value, including
 * null or a non-enum, collapses them. The binding is one-way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring.Bundle;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    public class TypeSpecificCheckBundleFilterTargetToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is CheckBundleFilterTarget filterTarget))
            {
                return Visibility.Collapsed;
            }

            return filterTarget switch
            {
                CheckBundleFilterTarget.MAP_COUNTER_RESULT => Visibility.Visible,
                CheckBundleFilterTarget.MAP_SNMP_STRING_RESULT => Visibility.Visible,
                CheckBundleFilterTarget.MAP_WIN_PERFORMACNE_COUNTER => Visibility.Visible,
                _ => Visibility.Collapsed,
            };
        }

        /// <summary>
        /// Converting back is not supported, so bindings using this converter must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
