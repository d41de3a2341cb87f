/*
 * Turns a PowerShell-check input parameter into a localized label that names its value type, for
 * display only. A null value gives an empty string, and ConvertBack always throws
 * NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other;
using RMM.Checks.Shared.Entities.PowershellCheck;

namespace DocuBoard.WPF.Converter
{
    public class MonScriptParameterValueTypeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // This is a direct cast, so any other bound type throws InvalidCastException; a
            // ValueType outside the five mapped members throws ArgumentOutOfRangeException from
            // the switch.
            MonPowershellCheckInputParameter item = (MonPowershellCheckInputParameter)value;

            string valueTypeName = item.ValueType switch
            {
                PowershellCheckInputValueType.Text => LocalizedStrings.PowershellCheckInputValueType_Text,
                PowershellCheckInputValueType.Date => LocalizedStrings.PowershellCheckInputValueType_Date,
                PowershellCheckInputValueType.Int => LocalizedStrings.PowershellCheckInputValueType_Integer,
                PowershellCheckInputValueType.Password => LocalizedStrings.PowershellCheckInputValueType_Password,
                PowershellCheckInputValueType.AssetManagementCustomCategory => LocalizedStrings.PowershellCheckInputValueType_Error_CustomCategory,
                _ => throw new ArgumentOutOfRangeException()
            };

            // When a custom-category column is set, a localized suffix is added in parentheses,
            // e.g. Text becomes "<Text label> (<suffix>)".
            return item.AssetManagementCustomCategoryColumnI3D != null
                ? $"{valueTypeName} ({LocalizedStrings.Shared_EigenesFeld})"
                : valueTypeName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
