/*
 * Maps a WindowsUpdatesMsrcSeverityEnum value to its localized severity label, covering Critical,
 * Important, Moderate, Low and Other, for WPF display bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.Device;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings.Converter;

public class WindowsMsrcSeverityToLocalizedStringConverter : IValueConverter
{
    /// <summary>
    /// Null, non-enum input and any severity outside the five listed values produce an empty
    /// string, so a bound text field shows nothing instead of failing. For example, Moderate
    /// returns the resource ending in _Mäßige.
    /// </summary>
    public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not WindowsUpdatesMsrcSeverityEnum msrcSeverityEnum)
        {
            return string.Empty;
        }

        return msrcSeverityEnum switch
               {
                   WindowsUpdatesMsrcSeverityEnum.Critical  => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Kritisch,
                   WindowsUpdatesMsrcSeverityEnum.Important => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Wichtige,
                   WindowsUpdatesMsrcSeverityEnum.Moderate  => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Mäßige,
                   WindowsUpdatesMsrcSeverityEnum.Low       => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Niedrig,
                   WindowsUpdatesMsrcSeverityEnum.Other     => LocalizedStrings.WindowsMsrcSeverityToLocalizedStringConverter_Convert_Andere,
                   _                                        => string.Empty
               };
    }

    /// <summary>
    /// Throws NotImplementedException, so pair this converter only with bindings that do not
    /// convert back.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
