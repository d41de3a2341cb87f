/*
 * Decides, for a multi-binding of a check input parameter and the list of custom category columns,
 * whether the parameter's assigned column is not a password column. It returns Visible/Collapsed
 * or a boolean depending on the binding's target type. Convert looks up the column by its id and
 * passes the outcome through GetReturnValue, so every exit uses the same bool-to-target mapping.
 * Any unset, short, mistyped or failing input yields the "not a password" result, so the bound
 * element stays shown.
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
    public class CustomCategoryIsNotPasswordConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // UnsetValue appears while a source of the multi-binding has not resolved yet.
                if (values.Length < 2 ||
                    values[0] == DependencyProperty.UnsetValue ||
                    values[1] == DependencyProperty.UnsetValue)
                {
                    // Keine Kategorie gesetzt = nicht Passwort (anzeigen)
                    return GetReturnValue(true, targetType);
                }

                if (values[0] is MonPowershellCheckInputParameter inputParameter &&
                    values[1] is IEnumerable<AssetManagementCustomCategoryColumn> customCategories)
                {
                    // Keine Kategorie gesetzt = nicht Passwort (anzeigen)
                    if (inputParameter.AssetManagementCustomCategoryColumnI3D.Equals(0))
                    {
                        return GetReturnValue(true, targetType);
                    }

                    // The lookup searches the whole list by id; an id that matches no column
                    // leaves category null, which the next step counts as not a password.
                    AssetManagementCustomCategoryColumn? category = customCategories.FirstOrDefault(c => c.I3D.Equals(inputParameter.AssetManagementCustomCategoryColumnI3D));

                    bool isNotPassword = category == null || category.DataKind != AssetManagementCustomCategoryFieldType.Password;
                    return GetReturnValue(isNotPassword, targetType);
                }

                // Reached when either value has another type, including null, since the type
                // patterns never match null.
                return GetReturnValue(true, targetType);
            }
            catch
            {
                // Any exception falls back to the shown state instead of leaving the binding
                // engine.
                return GetReturnValue(true, targetType);
            }
        }

        private object GetReturnValue(bool isNotPassword, Type targetType)
        {
            // Only an exact Visibility target gets Visible/Collapsed; any other target type, such
            // as bool, receives the boxed value.
            if (targetType == typeof(Visibility))
            {
                return isNotPassword ? Visibility.Visible : Visibility.Collapsed;
            }
            return isNotPassword;
        }

        public object?[]? ConvertBack(object? value, Type?[] targetTypes, object? parameter, CultureInfo? culture)
        {
            throw new NotSupportedException();
        }
    }
}
