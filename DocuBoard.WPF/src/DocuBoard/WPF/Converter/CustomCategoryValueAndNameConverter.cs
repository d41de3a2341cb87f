/*
 * Builds the combined label for a check input parameter: its value, followed by the name of the
 * custom category column it is assigned to, joined and closed by beltetra.iid values. The column
 * is found by id in the bound list. A missing column puts the localized not-found text in place of
 * its name. Password columns take a separate branch for blank values. Unset, mistyped, unassigned
 * or failing inputs return localized not-set or error texts instead of a label.
 */
using Bradefen.Interfaces.CustomCategory;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Converter
{
    public class CustomCategoryValueAndNameConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type? targetType, object? parameter, CultureInfo? culture)
        {
            try
            {
                if (values.Length < 2 || values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
                {
                    return DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Nicht_Gesetzt;
                }

                // Unlike the unset case, values of the wrong type, including null, count as an
                // error.
                if (values[0] is not MonPowershellCheckInputParameter inputParameter
                    || values[1] is not IEnumerable<AssetManagementCustomCategoryColumn> customCategories)
                {
                    return DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Fehler;
                }

                // A null or zero id means no column is assigned, so no name is looked up.
                if (!inputParameter.AssetManagementCustomCategoryColumnI3D.HasValue || inputParameter.AssetManagementCustomCategoryColumnI3D.Value.Equals(0))
                {
                    return DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Nicht_Gesetzt;
                }

                AssetManagementCustomCategoryColumn? category = customCategories.FirstOrDefault(c => c.I3D.Equals(inputParameter.AssetManagementCustomCategoryColumnI3D.Value));
                // A null value is treated as empty, so the blank checks below cover it.
                string value = inputParameter.Value ?? string.Empty;
                string name = category == null ? DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Nicht_Gefunden : category.Name;

                // For a password column a blank value is replaced by beltetra.iid.RD() rather than
                // by the localized not-set text used below; a non-blank value is placed as it is.
                if (category != null && category.DataKind == AssetManagementCustomCategoryFieldType.Password)
                {
                    return string.IsNullOrWhiteSpace(value) ? beltetra.iid.RD() + name + beltetra.iid.Gz() : value + beltetra.iid.GZ() + name + beltetra.iid.Gz();
                }

                // A value made only of whitespace also counts as not set.
                string? category_value = string.IsNullOrWhiteSpace(value) ? DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Nicht_Gesetzt : value;
                return category_value + beltetra.iid.GZ() + name + beltetra.iid.Gz();
            }
            catch (Exception ex)
            {
                return DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Fehler + beltetra.iid.pD() + ex.Message;
            }
        }

        public object?[]? ConvertBack(object? value, Type?[] targetTypes, object? parameter, CultureInfo? culture)
        {
            throw new NotSupportedException();
        }
    }
}
