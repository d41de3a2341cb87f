/*
 * Shows the bound element only when the value is an antivirus policy. Any other value, including
 * null, collapses it so that it takes no layout space. ConvertBack throws, so the binding must be
 * one-way.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
namespace DocuBoard.WPF.Views.AntiVirManagment;

public class PolicyToVisibillityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var configurationPolicyDeviceOverview = value as AssetManagementAntivirusPolicy;

        if (configurationPolicyDeviceOverview == null)
        {
            return Visibility.Collapsed;
        }
        return Visibility.Visible;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
