/*
 * Turns a ChecklistRecurrenceDaySeedOption (First to Fourth, or Last) into its localized label
 * from LocalizedStrings, for display in WPF bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.ChecklistArea;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings.Converter;

public class DaySeedOptionEnumToLocalizeableStringConverter : IValueConverter
{
    /// <summary>
    /// Input that is null, of another type, or an enum value not listed below yields an empty
    /// string, so the bound text simply goes blank. For example, Third returns the resource ending
    /// in _Dritten.
    /// </summary>
    public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is ChecklistRecurrenceDaySeedOption dayOption)
        {
            return dayOption switch
                   {
                       ChecklistRecurrenceDaySeedOption.First  => LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Ersten,
                       ChecklistRecurrenceDaySeedOption.Second => LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Zweiten,
                       ChecklistRecurrenceDaySeedOption.Third  => LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Dritten,
                       ChecklistRecurrenceDaySeedOption.Fourth => LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Vierten,
                       ChecklistRecurrenceDaySeedOption.Last   => LocalizedStrings.DaySeedOptionEnumToLocalizeableStringConverter_Convert_Letzten,
                       _                                       => string.Empty
                   };
        }

        return string.Empty;
    }

    /// <summary>
    /// Throws, so this converter suits only bindings that never write back to the source.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
