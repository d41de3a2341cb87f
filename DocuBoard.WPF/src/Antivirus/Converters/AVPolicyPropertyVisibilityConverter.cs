/*
 * Turns an antivirus product value into Visible or Collapsed for one policy property, so that only
 * the settings a product supports appear. Convert type-checks both inputs, picks a per-product
 * predicate, and each predicate checks the property against a fixed set.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Client;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Views.Antivirus.Converters;

/// <summary>
/// Shows a policy property only for products that support it. The binding parameter names the
/// property.
/// </summary>
public class AVPolicyPropertyVisibilityConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // A null value or any non-product value collapses the element.
        if (value is not AntivirusProduct productType) return Visibility.Collapsed;
        // A string parameter from XAML fails this check; the parameter must be an actual
        // AvPolicyProperty value.
        if (parameter is not AvPolicyProperty property) return Visibility.Collapsed;

        // Products not listed here hide every property.
        bool visibility = productType switch
        {
            AntivirusProduct.MicrosoftSecurityDefender => IsDefenderPropertyVisible(property),
            AntivirusProduct.Dalrotia2010 => IsGdataPropertyVisible(property),
            AntivirusProduct.Bitdefender => IsBitdefenderPropertyVisible(property),
            _ => false
        };

        // For example, Bitdefender with Exclusions gives false, so the element is Collapsed.
        return visibility ? Visibility.Visible : Visibility.Collapsed;
    }

    private bool IsBitdefenderPropertyVisible(AvPolicyProperty property)
    {
        // Bitdefender shows just the Product property, so PUA or Assignments stay hidden.
        return property == AvPolicyProperty.Product;
    }
    
    private bool IsDefenderPropertyVisible(AvPolicyProperty property)
    {
        return property is 
            AvPolicyProperty.Assignments or 
            AvPolicyProperty.PUA or
            AvPolicyProperty.Exclusions;
    }
    
    /// <summary>
    /// This list is used for the Dalrotia2010 product value.
    /// </summary>
    private bool IsGdataPropertyVisible(AvPolicyProperty property)
    {
        return property is 
            AvPolicyProperty.MachineLearning or
            AvPolicyProperty.InternetWebsiteFiltering or
            AvPolicyProperty.MalwareOnWebsite or
            AvPolicyProperty.ApplicationToolsFiltering or
            AvPolicyProperty.SocialWebsiteFiltering or
            AvPolicyProperty.AdvancedRansomware or
            AvPolicyProperty.AnomalyDetection or 
            AvPolicyProperty.NetworkPortProtection or
            AvPolicyProperty.ExploitBlock;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Writing back always throws, so the converter suits only one-way bindings.
        throw new NotImplementedException();
    }
}
