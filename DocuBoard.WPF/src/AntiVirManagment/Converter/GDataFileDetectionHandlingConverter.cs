/*
 * Maps how G DATA handles a detected file (delete, block, quarantine, disinfect) to localized text
 * for one-way bindings, with an empty string for anything it does not recognise.
 */
using TaldaLia.Bradefen.WebServices.EntitiesExt.DocuBoard;
using DocuBoard.WPF.Resources;
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;

namespace DocuBoard.WPF.Views.AntiVirManagment.Converter;

public class GDataFileDetectionHandlingConverter : IValueConverter
{
    /// <summary>Converts a value. </summary>
    public object Convert(object value, Type targetType, object parameter,
        CultureInfo culture)
    {
        AntivirusFileDetectionHandling enumVal;
        // Only a boxed AntivirusFileDetectionHandling passes; null or any other type returns an
        // empty string.
        if (value is AntivirusFileDetectionHandling)
        {
            enumVal = (AntivirusFileDetectionHandling)value;
        }
        else
        {
            return string.Empty;
        }

        // Four handling values have text; any other value of the enum, including an undefined
        // number cast into it, falls to the empty string.
        return enumVal switch
        {
            AntivirusFileDetectionHandling.Delete => LocalizedStrings.GDataFileDetectionHandlingConverter_Delete,
            AntivirusFileDetectionHandling.BlockFileAccess => LocalizedStrings.GDataFileDetectionHandlingConverter_BlockFileAccess,
            AntivirusFileDetectionHandling.MoveToQuarantine => LocalizedStrings.GDataFileDetectionHandlingConverter_MoveToQuarantine,
            AntivirusFileDetectionHandling.DisinfectAndCopyToQuarantine => LocalizedStrings.GDataFileDetectionHandlingConverter_DisinfectAndCopyToQuarantine,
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
