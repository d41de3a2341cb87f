/*
 * Converts a WindowsUpdateSpecialProductSettingsEnum value into localized text with a switch over
 * its four named members. Null, other types and unnamed values show as an empty string, and
 * ConvertBack always throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.Device;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WinUpdates.Converter;

public class WindowsUpdateSpecialProductSettingsEnumToLocalizedStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The pattern fails for null and for other types, so those show as blank text.
        if (value is not WindowsUpdateSpecialProductSettingsEnum settingsEnum)
        {
            return "";
        }

        // A classic switch with returns; each case must return, because falling through is not
        // allowed in C#.
        switch (settingsEnum)
        {
            case WindowsUpdateSpecialProductSettingsEnum.KeineAktion:
                return LocalizedStrings.WindowsUpdateSpecialProductSettingsEnumToLocalizedStringConverter_Convert_KeineAktion;
            case WindowsUpdateSpecialProductSettingsEnum.Zulassen:
                // Zulassen, Ignorieren and Manuell reuse resources keyed under
                // UpdateActionEnumToLocalizeableStringConverter, so editing those strings changes
                // this converter's output too.
                return LocalizedStrings.UpdateActionEnumToLocalizeableStringConverter_Convert_Zulassen;
            case WindowsUpdateSpecialProductSettingsEnum.Ignorieren:
                return LocalizedStrings.UpdateActionEnumToLocalizeableStringConverter_Convert_Ignorieren;
            case WindowsUpdateSpecialProductSettingsEnum.Manuell:
                return LocalizedStrings.UpdateActionEnumToLocalizeableStringConverter_Convert_Manuell;
            default:
                // Reached by numeric values cast to the enum that match no named member.
                return "";
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
