/*
 * Narrows the parameter value types offered for a script. When ScriptTypeSupportHelper says the
 * script type and kind lack advanced parameter support, CustomCategoryColumn and Encrypted are
 * removed. Inputs are the allowed types, the script type and the script kind, in that order; a
 * missing or mistyped input returns the first value unfiltered.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.MonScripts;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Converters
{
    public class ParameterTypesFilterConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length != 3 ||
                values[1] == null || values[2] == null)
            {
                // Without a type and kind the list passes through unchanged, and a null list
                // becomes an empty sequence.
                return values[0] ?? Enumerable.Empty<MonScriptParameterValueType>();
            }

            if (values[0] is not IEnumerable<MonScriptParameterValueType> allowedTypes)
            {
                return values[0] ?? Enumerable.Empty<MonScriptParameterValueType>();
            }

            if (values[1] is not MonScriptType scriptType ||
                values[2] is not MonScriptKind scriptKind)
            {
                // A type or kind of the wrong type leaves the list unfiltered rather than hiding
                // anything.
                return allowedTypes;
            }

            var supportsAdvancedParameters = ScriptTypeSupportHelper.SupportsAdvancedParameters(scriptType, scriptKind);
            if (supportsAdvancedParameters)
            {
                return allowedTypes;
            }

            // Example: a list of Encrypted, CustomCategoryColumn and two other types yields just
            // those two, as a new List. Supported scripts get the original instance back.
            return allowedTypes.Where(type => type != MonScriptParameterValueType.CustomCategoryColumn && type != MonScriptParameterValueType.Encrypted).ToList();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
