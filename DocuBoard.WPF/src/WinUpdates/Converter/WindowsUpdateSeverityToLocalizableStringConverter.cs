/*
 * Maps a WindowsUpdateSeverity to localized severity text for display. Values that are not this
 * enum, and members without an arm, give an empty string. Conversion back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WinUpdates.Converter;

public class WindowsUpdateSeverityToLocalizableStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Null or a value of another type yields "", so a missing severity shows as empty text.
        if (value is not WindowsUpdateSeverity severity)
        {
            return "";
        }

        // Unspecified has its own text, so only values outside the five named members reach the
        // discard arm. The resource keys use the WindowsMsrcSeverityToLocalizedStringConverter
        // prefix, so search for that prefix when changing these texts.
        return severity switch
        {
            WindowsUpdateSeverity.Critical => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Kritisch,
            WindowsUpdateSeverity.Important => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Wichtige,
            WindowsUpdateSeverity.Moderate => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Mäßige,
            WindowsUpdateSeverity.Low => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Niedrig,
            WindowsUpdateSeverity.Unspecified => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Andere,
            _ => ""
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Severity is display-only, so a binding that writes back fails here.
        throw new NotSupportedException();
    }
}
