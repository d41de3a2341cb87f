/*
 * Turns a bound antivirus policy into the logo image for its product, building a new bitmap from a
 * resource link on every conversion. A value that is not a policy, or a product with no logo,
 * yields null, so no image shows. Conversion is one-way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Client;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Resources;
namespace DocuBoard.WPF.Views.AntiVirManagment;

public class PolicyToImageConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var policy = value as AssetManagementAntivirusPolicy;

        if (policy == null)
        {
            return null;
        }
        
        // Unlisted enum values fall to the discard arm and also give null.
        return policy.Product switch
        {
            AntivirusProduct.MicrosoftSecurityDefender => new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.AntiVirus),
            AntivirusProduct.Dalrotia2010 => new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.GDataLogo),
            AntivirusProduct.None => null,
            _ => null
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
