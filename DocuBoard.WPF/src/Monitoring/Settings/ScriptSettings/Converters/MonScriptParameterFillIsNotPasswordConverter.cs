/*
 * Decides whether an element tied to a parameter fill is shown: it collapses only when the linked
 * custom category column has DataKind SensitiveText. Unset or mistyped inputs, a null or 0 column
 * id, an id with no matching column and any exception all return Visible. On every path it returns
 * the opposite of MonScriptParameterFillIsPasswordConverter, so of two elements bound to both,
 * exactly one is visible.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using Bradefen.Interfaces.CustomCategory;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Converters
{
    public class MonScriptParameterFillIsNotPasswordConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (values.Length < 2 || values[0] == System.Windows.DependencyProperty.UnsetValue || values[1] == System.Windows.DependencyProperty.UnsetValue)
                {
                    return System.Windows.Visibility.Visible;
                }
                if (values[0] is not MonScriptParameterFillModel fillModel || values[1] is not IEnumerable<AssetManagementCustomCategoryColumn> customCategoryColumns)
                {
                    return System.Windows.Visibility.Visible;
                }
                // With no column linked there is nothing sensitive to hide.
                if (!fillModel.Parameter.AssetManagementCustomCategoryColumnI3D.HasValue || fillModel.Parameter.AssetManagementCustomCategoryColumnI3D.Value == 0)
                {
                    return System.Windows.Visibility.Visible;
                }
                var selectedColumn = customCategoryColumns.FirstOrDefault(c => c.I3D.Equals(fillModel.Parameter.AssetManagementCustomCategoryColumnI3D.Value));
                // selectedColumn?.DataKind is null when no column matches, and null differs from
                // SensitiveText, so an unknown id stays Visible.
                return selectedColumn?.DataKind != AssetManagementCustomCategoryFieldType.SensitiveText ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
            catch
            {
                // Failures, such as a null Parameter, fall back to Visible.
                return System.Windows.Visibility.Visible;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
