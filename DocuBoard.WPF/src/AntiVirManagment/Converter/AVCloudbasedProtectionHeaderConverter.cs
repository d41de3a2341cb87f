/*
 * Maps an antivirus product value to the localized header text for its cloud-based protection
 * section, for one-way WPF bindings.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.AntiVirManagment.Converter;

public class AVCloudbasedProtectionHeaderConverter : IValueConverter
{
    /// <summary>Converts a value. </summary>
    public object Convert(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
        // The exact type test lets only a boxed AntivirusProduct through; null, a plain int with
        // the same number, or any other type gives an empty header.
        if (value == null || value.GetType() != typeof(AntivirusProduct))
        {
            return string.Empty;
        }

        AntivirusProduct @enum = (AntivirusProduct)Enum.ToObject(typeof(AntivirusProduct), value);
        // Only the SophosInterceptX and GDataEndpointProtection members have a cloud-based header;
        // every other product yields an empty string.
        return @enum switch
        {
            AntivirusProduct.SophosInterceptX => LocalizedStrings.AntiVirPolicyView_CloudbasierterSchutz,
            AntivirusProduct.GDataEndpointProtection => LocalizedStrings.AVCloudbasedProtectionHeaderConverter_Convert_G_DATA_Cloudbasierter_Schutz,
            _ => string.Empty,
        };
    }

    /// <summary>Converts a value. </summary>
    public object ConvertBack(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
        // Converting back is not supported; UnsetValue tells the binding that no value was
        // produced.
        return DependencyProperty.UnsetValue;
    }
}
