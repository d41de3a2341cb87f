/*
 * Maps a RecurrenceDayOption weekday, Monday through Sunday, to its localized day name from
 * LocalizedStrings, for WPF display bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.ChecklistArea;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.SettingsViews.Settings.Converter;

public class RecurrenceDayOptionEnumToLocalizeableStringConverter : IValueConverter
{
    /// <summary>
    /// Input that is null, of another type, or an unlisted enum value gives an empty string. For
    /// example, Wednesday returns the PolicySettingsView_Mittwoch resource and Sunday returns
    /// PolicySettingsView_Sonntag.
    /// </summary>
    public object? Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is RecurrenceDayOption dayOption)
        {
            return dayOption switch
                   {
                       RecurrenceDayOption.Monday    => LocalizedStrings.PolicySettingsView_Montag,
                       RecurrenceDayOption.Tuesday   => LocalizedStrings.PolicySettingsView_Dienstag,
                       RecurrenceDayOption.Wednesday => LocalizedStrings.PolicySettingsView_Mittwoch,
                       RecurrenceDayOption.Thursday  => LocalizedStrings.PolicySettingsView_Donnerstag,
                       RecurrenceDayOption.Friday    => LocalizedStrings.PolicySettingsView_Freitag,
                       RecurrenceDayOption.Saturday  => LocalizedStrings.PolicySettingsView_Samstag,
                       RecurrenceDayOption.Sunday    => LocalizedStrings.PolicySettingsView_Sonntag,
                       _                             => string.Empty
                   };
        }

        return string.Empty;
    }

    /// <summary>
    /// Throws NotImplementedException, so only bindings that never convert back can use this
    /// converter.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
