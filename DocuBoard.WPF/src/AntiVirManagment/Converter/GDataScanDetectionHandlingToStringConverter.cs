/*
 * Maps what a G DATA on-demand scan does with a detection to localized text for one-way bindings,
 * with an empty string for values it does not cover.
 */
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Views.AntiVirManagment.Converter;

public class GDataScanDetectionHandlingToStringConverter : IValueConverter
{
    /// <summary>Converts a value. </summary>
    public object Convert(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
        GDataScanDetectionHandling detectionHandling;
        // Only a boxed GDataScanDetectionHandling passes; null or any other type returns an empty
        // string.
        if (value is GDataScanDetectionHandling)
        {
            detectionHandling = (GDataScanDetectionHandling)value;
        }
        else
        {
            return string.Empty;
        }
        // Delete, ReportOnly, MoveToQuarantine and DisinfectAndCopyToQuarantine each have their
        // own text; any other enum value, including an undefined number, shows as empty.
        return detectionHandling switch
        {
            GDataScanDetectionHandling.Delete => LocalizedStrings.Löschen,
            GDataScanDetectionHandling.ReportOnly => LocalizedStrings.GDataScanDetectionHandlingToStringConverter_Convert_Nur_protokollieren,
            GDataScanDetectionHandling.MoveToQuarantine => LocalizedStrings.GDataScanDetectionHandlingToStringConverter_Convert_In_Quarantäne_verschieben,
            GDataScanDetectionHandling.DisinfectAndCopyToQuarantine => LocalizedStrings.GDataScanDetectionHandlingToStringConverter_Convert_Desinfizieren_und_in_Quarantäne_verschieben,
            _ => string.Empty,
        };
    }

    /// <summary>Converts a value. </summary>
    public object ConvertBack(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
        // Reverse binding is not supported and throws.
        throw new NotSupportedException();
    }
}
