/*
 * Maps a host connection state string to a localized label for display in WPF bindings. Unknown
 * strings are shown as they came, and non-string values, null included, pass through untouched.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.EvteTo.Converter
{
    public class VmHostSystemConnectionStateToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string state))
            {
                return value;
            }

            // A C# string switch compares exactly and case-sensitively, so "connected" or
            // "NOTRESPONDING" fall to the default branch.
            switch (state)
            {
                case "Connected":
                    return LocalizedStrings.VmHostSystemConnectionStateToStringConverter_Convert_Verbunden;
                case "Disconnected":
                    return LocalizedStrings.VmHostSystemConnectionStateToStringConverter_Convert_Getrennt;
                case "NotResponding":
                    return LocalizedStrings.VmHostSystemConnectionStateToStringConverter_Convert_AntwortetNicht;
                default:
                    return state;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // There is no reverse mapping, so ConvertBack yields null.
            return null;
        }
    }
}
