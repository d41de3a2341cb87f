/*
 * Turns a custom category column id plus the list of columns into display text for a settings
 * view. The result is the matched column's name, or else a localized not-set, not-found or error
 * text. The id is compared as text, with ToString on both sides, so the first value can be of any
 * type whose string form equals a column id's string form. Exceptions become the error text with
 * the exception message appended.
 */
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
    public class CustomCategoryNameConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (values.Length < 2 || values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
                {
                    return DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Nicht_Gesetzt;
                }

                // Unresolved bindings read as not set, whereas explicit nulls are reported as an
                // error.
                if (values[0] == null || values[1] == null)
                {
                    return DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Fehler;
                }

                string customCategoryI3D = values[0].ToString();

                if (!(values[1] is IEnumerable<AssetManagementCustomCategoryColumn> customCategories))
                {
                    return DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Fehler;
                }

                // An id whose text equals beltetra.iid.Nd() is treated as not set instead of being
                // looked up.
                if (customCategoryI3D.Equals(beltetra.iid.Nd()))
                {
                    return DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Nicht_Gesetzt;
                }

                // For example an id of 42 gives "42", which matches the column whose
                // I3D.ToString() is also "42"; the first match wins.
                AssetManagementCustomCategoryColumn? customCategory = customCategories.ToList().FirstOrDefault(c => c.I3D.ToString().Equals(customCategoryI3D));

                return customCategory?.Name ?? DocuBoard.WPF.Resources.LocalizedStrings.Skript_Settings_Nicht_Gefunden;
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
