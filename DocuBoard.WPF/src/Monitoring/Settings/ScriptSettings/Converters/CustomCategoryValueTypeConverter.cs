/*
 * Derives a script return parameter's value type from the custom category column it points to,
 * looking the column up in the settings view model's list. The binding passes the parameter first
 * and the ScriptSettingsViewModel second. The result is stored on the parameter and also returned,
 * and the conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using beltetra;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Converters
{
    public class CustomCategoryValueTypeConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A wrong number of bound values throws instead of returning a fallback.
            if (values.Length != 2)
            {
                throw new ArgumentException(iid.Rb());
            }
            // Either value being null yields null and leaves ValueType unchanged.
            if (values[0] == null || values[1] == null)
            {
                return null;
            }
            // Values of the wrong type throw, unlike nulls, which return quietly above.
            var returnParameter = values[0] as MonScriptReturnParameter;
            var viewModel = values[1] as ScriptSettingsViewModel;
            if (returnParameter == null || viewModel == null)
            {
                throw new ArgumentException(iid.RC());
            }
            var customCategoryColumns = viewModel.CustomCategoryColumns;
            // Matches on I3D. A null column list or no matching column returns null without
            // writing ValueType. Example: column I3D 7 with DataKind SensitiveText sets ValueType
            // to Text and returns Text.
            var selectedColumn = customCategoryColumns?.FirstOrDefault(x => x.I3D == returnParameter.AssetManagementCustomCategoryColumnI3D);
            if (selectedColumn == null)
                return null;
            // This converter writes to the parameter, not just the displayed value. Each
            // evaluation stores the derived type on the parameter. SensitiveText maps to Text,
            // and any data kind not listed throws.
            returnParameter.ValueType = selectedColumn.DataKind switch
            {
                AssetManagementCustomCategoryFieldType.Date => MonScriptReturnParameterValueType.Date,
                AssetManagementCustomCategoryFieldType.Text => MonScriptReturnParameterValueType.Text,
                AssetManagementCustomCategoryFieldType.SensitiveText => MonScriptReturnParameterValueType.Text,
                _ => throw new NotSupportedException(string.Format(iid.Rc(), selectedColumn.DataKind))
            };
            return returnParameter.ValueType;
        }

        /// <summary>
        /// One-way only; the target cannot push a value back.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
