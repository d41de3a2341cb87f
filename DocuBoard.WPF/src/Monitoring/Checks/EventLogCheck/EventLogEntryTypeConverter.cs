/*
 * Turns an event level into a localized display string for a one-way WPF binding. Any value that
 * is not an EventLogCheckStandardEventLevel, and any level without its own case, yields
 * DependencyProperty.UnsetValue, so WPF treats the binding as having produced no value and falls
 * back to the binding's fallback or the property default.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities.EventlogCheck;

namespace DocuBoard.WPF.Views.Monitoring.Checks.EventLogCheck;

[ValueConversion(typeof(EventLogCheckStandardEventLevel), typeof(string))]
[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
public class EventLogEntryTypeConverter : IValueConverter
{
    /// <inheritdoc />
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        EventLogCheckStandardEventLevel entryType;

        // A boxed null or any other type fails this pattern and ends the conversion early.
        if (value is EventLogCheckStandardEventLevel level)
        {
            entryType = level;
        }
        else
        {
            return DependencyProperty.UnsetValue;
        }

        switch (entryType)
        {
            case EventLogCheckStandardEventLevel.Error:
                return LocalizedStrings.MonApplicationCheckEditView_Fehler;
            case EventLogCheckStandardEventLevel.Warning:
                return LocalizedStrings.Warnung;
            case EventLogCheckStandardEventLevel.Information:
                return LocalizedStrings.EventLogEntryTypeConverter_Convert_Information;
            case EventLogCheckStandardEventLevel.Critical:
                return LocalizedStrings.EventLogEntryTypeConverter_Convert_Kritisch;
            case EventLogCheckStandardEventLevel.Verbose:
                return LocalizedStrings.EventLogEntryTypeConverter_Convert_Verbose;
            // Covers enum values that have no named case here, for example a number cast to the
            // enum.
            default:
                return DependencyProperty.UnsetValue;
        }
    }

    /// <inheritdoc />
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Converting a string back to a level is not possible, so only one-way bindings may use
        // this converter.
        throw new NotSupportedException();
    }
}
