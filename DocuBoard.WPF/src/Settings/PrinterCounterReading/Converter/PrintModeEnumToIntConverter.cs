/*
 * Converts between PrinterCounterMode and its integer value for binding, and falls back to OID for
 * unexpected input in both directions.
 */
using Bradefen.Interfaces.DocuBoard;
using DocuBoard.Common.Helper;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.Converter
{
    public class PrintModeEnumToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            PrinterCounterMode d;
            if (value is PrinterCounterMode)
            {
                d = (PrinterCounterMode)value;
            }
            else
            {
                // Null or any value that is not a mode yields OID's integer value.
                return (int)PrinterCounterMode.OID;
            }
            return (int)d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only double input is accepted, and a fractional value is truncated: 1.9 becomes mode
            // value 1. Any other type, int included, gives OID.
            double v;
            if (value is double)
            {
                v = (double)value;
            }
            else
            {
                return (PrinterCounterMode)PrinterCounterMode.OID;
            }
            return (PrinterCounterMode)(int)v;
        }
    }
}
