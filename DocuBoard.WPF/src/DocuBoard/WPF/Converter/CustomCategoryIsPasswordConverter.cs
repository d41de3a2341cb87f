/*
 * Decides whether a check input parameter is assigned to a custom category column whose data kind
 * is Password, the inverse of the not-password check above. It returns Visible/Collapsed or a
 * boolean by target type. Every failure path resolves to false, so the bound element stays hidden
 * unless a password column is positively found. Those paths are an unset, short, mistyped or null
 * input, a missing or zero id, an unknown column or an exception.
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
    public class CustomCategoryIsPasswordConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (values.Length < 2 ||
                    values[0] == DependencyProperty.UnsetValue ||
                    values[1] == DependencyProperty.UnsetValue)
                {
                    return GetReturnValue(false, targetType);
                }

                if (values[0] is MonPowershellCheckInputParameter inputParameter &&
                    values[1] is IEnumerable<AssetManagementCustomCategoryColumn> customCategories)
                {
                    // A null or zero id means no column is assigned; checking HasValue first lets
                    // the lookup below read Value without throwing.
                    if (!inputParameter.AssetManagementCustomCategoryColumnI3D.HasValue || inputParameter.AssetManagementCustomCategoryColumnI3D.Value.Equals(0))
                    {
                        return GetReturnValue(false, targetType);
                    }
                    AssetManagementCustomCategoryColumn? category = customCategories.FirstOrDefault(c => c.I3D.Equals(inputParameter.AssetManagementCustomCategoryColumnI3D.Value));

                    // Both conditions must hold, so an id that matches no column counts as not a
                    // password.
                    bool isPassword = category != null && category.DataKind == AssetManagementCustomCategoryFieldType.Password;
                    return GetReturnValue(isPassword, targetType);
                }

                return GetReturnValue(false, targetType);
            }
            catch
            {
                return GetReturnValue(false, targetType);
            }
        }

        /// <summary>
        /// Here Visible means "is a password" for Visibility targets; other targets get the raw
        /// bool.
        /// </summary>
        private object GetReturnValue(bool isPassword, Type targetType)
        {
            if (targetType == typeof(Visibility))
            {
                return isPassword ? Visibility.Visible : Visibility.Collapsed;
            }
            return isPassword;
        }

        public object?[]? ConvertBack(object? value, Type?[] targetTypes, object? parameter, CultureInfo? culture)
        {
            throw new NotSupportedException();
        }
    }
}
