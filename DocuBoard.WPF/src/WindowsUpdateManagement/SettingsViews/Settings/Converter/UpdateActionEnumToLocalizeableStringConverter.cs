/*
 * Maps a WindowsUpdatesActionKindEnum value (Allow, Ignore or Manual) to its localized label, for
 * display in WPF bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.Device;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings.Converter;

public class UpdateActionEnumToLocalizeableStringConverter : IValueConverter
{
    /// <summary>
    /// The type check comes first, so null or a non-enum value returns an empty string before the
    /// switch runs. An enum value outside the three listed cases also returns an empty string.
    /// </summary>
    public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not WindowsUpdatesActionKindEnum actionEnum)
        {
            return string.Empty;
        }

        return actionEnum switch
               {
                   WindowsUpdatesActionKindEnum.Allow  => LocalizedStrings.UpdateActionEnumToLocalizeableStringConverter_Convert_Zulassen,
                   WindowsUpdatesActionKindEnum.Ignore => LocalizedStrings.UpdateActionEnumToLocalizeableStringConverter_Convert_Ignorieren,
                   WindowsUpdatesActionKindEnum.Manual => LocalizedStrings.UpdateActionEnumToLocalizeableStringConverter_Convert_Manuell,
                   _                                   => string.Empty
               };
    }

    /// <summary>
    /// Not implemented, so bindings that use this converter must not push values back to the
    /// source.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
