/*
 * Returns Visible only when the parameter fill links to a custom category column whose DataKind is
 * SensitiveText. Unset or mistyped inputs, a null or 0 column id, an unmatched id and any
 * exception all give Collapsed. On each path this is the exact inverse of
 * MonScriptParameterFillIsNotPasswordConverter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using Bradefen.Interfaces.CustomCategory;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Converters
{
    public class MonScriptParameterFillIsPasswordConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (values.Length < 2 || values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
                {
                    return Visibility.Collapsed;
                }
                if (values[0] is not MonScriptParameterFillModel fillModel || values[1] is not IEnumerable<AssetManagementCustomCategoryColumn> customCategoryColumns)
                {
                    return Visibility.Collapsed;
                }
                // A null or 0 id means no linked column, so the element stays hidden.
                if (!fillModel.Parameter.AssetManagementCustomCategoryColumnI3D.HasValue || fillModel.Parameter.AssetManagementCustomCategoryColumnI3D.Value == 0)
                {
                    return Visibility.Collapsed;
                }
                var selectedColumn = customCategoryColumns.FirstOrDefault(c => c.I3D.Equals(fillModel.Parameter.AssetManagementCustomCategoryColumnI3D.Value));
                // The property pattern fails on a null column, so an id missing from the list
                // stays Collapsed.
                return selectedColumn is { DataKind: AssetManagementCustomCategoryFieldType.SensitiveText } ? Visibility.Visible : Visibility.Collapsed;
            }
            catch
            {
                // A thrown exception, for example from a null Parameter, hides the element.
                return Visibility.Collapsed;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
