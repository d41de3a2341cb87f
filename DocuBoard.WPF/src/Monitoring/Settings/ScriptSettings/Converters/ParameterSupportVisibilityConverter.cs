/*
 * Shows an element only when ScriptTypeSupportHelper reports advanced parameter support for the
 * bound script type and kind, which come in that order. A wrong count, nulls or wrong types all
 * give Collapsed, and there is no conversion back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Converters
{
    public class ParameterSupportVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Checked before the type tests, so a missing or extra value never reaches the helper.
            if (values.Length != 2 || values[0] == null || values[1] == null)
            {
                return Visibility.Collapsed;
            }

            if (values[0] is not MonScriptType scriptType ||
                values[1] is not MonScriptKind scriptKind)
            {
                return Visibility.Collapsed;
            }

            var supportsAdvancedParameters = ScriptTypeSupportHelper.SupportsAdvancedParameters(scriptType, scriptKind);
            return supportsAdvancedParameters ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
