/*
 * Enables the IsRequired input for every parameter value type except CustomCategoryColumn, and for
 * any value that is not that enum, such as null. This matches MonScriptParameter, whose ValueType
 * setter forces IsRequired to false for CustomCategoryColumn.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Converters
{
    public class ParameterValueTypeToIsRequiredEnabledConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is MonScriptParameterValueType valueType)
            {
                return valueType != MonScriptParameterValueType.CustomCategoryColumn;
            }

            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
