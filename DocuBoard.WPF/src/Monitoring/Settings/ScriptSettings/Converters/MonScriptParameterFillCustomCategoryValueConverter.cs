/*
 * Builds the text shown for a script parameter fill: its value, plus the name of the linked custom
 * category column when one is set. Inputs are the fill model and the column list, in that order.
 * Unset or mistyped inputs and any exception end in an empty string or the plain value, since the
 * catch swallows every failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using beltetra;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Converters
{
    public class MonScriptParameterFillCustomCategoryValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Unresolved bindings yield an empty string.
                if (values.Length < 2 || values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
                {
                    return string.Empty;
                }
                if (values[0] is not MonScriptParameterFillModel fillModel || values[1] is not IEnumerable<AssetManagementCustomCategoryColumn> customCategoryColumns)
                {
                    return string.Empty;
                }
                // A null or 0 column id means no column is linked, so only the value is shown,
                // with null turned into "". A null Parameter throws here, and the catch then
                // returns "".
                if (!fillModel.Parameter.AssetManagementCustomCategoryColumnI3D.HasValue || fillModel.Parameter.AssetManagementCustomCategoryColumnI3D.Value == 0)
                {
                    return fillModel.Value ?? string.Empty;
                }
                var selectedColumn = customCategoryColumns.FirstOrDefault(c => c.I3D.Equals(fillModel.Parameter.AssetManagementCustomCategoryColumnI3D.Value));
                var suffix = fillModel.Value ?? String.Empty;
                // An id with no matching column shows the value alone.
                if (selectedColumn == null)
                    return suffix;
                // A blank suffix, including whitespace only, drops the value. For column "Host", a
                // null value gives iid.RD() + "Host" + iid.Gz(), while value "abc" gives "abc" +
                // iid.GZ() + "Host" + iid.Gz().
                return String.IsNullOrWhiteSpace(suffix) ? iid.RD() + selectedColumn.Name + iid.Gz() : suffix + iid.GZ() + selectedColumn.Name + iid.Gz();
            }
            catch
            {
                return string.Empty;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
