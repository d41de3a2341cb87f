/*
 * Decides, for a MonJobScriptParameter bound in a multi-binding, whether it holds a filled value
 * for a custom-category column of kind Password. The result is a Visibility or a bool, depending
 * on the binding's target type. Any path that cannot show this, exceptions included, yields false,
 * which means Collapsed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Converter;

/// <summary>
/// Converter der prüft ob eine CustomCategory ein Password-Feld ist
/// </summary>
public class MonJobCustomCategoryIsPasswordConverter : IMultiValueConverter
{
	public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
	{
		try
		{
			// values[0] is the parameter and values[1] is the column list; an unresolved binding
			// delivers UnsetValue, which counts as not a password.
			if (values.Length < 2 ||
			    values[0] == DependencyProperty.UnsetValue ||
			    values[1] == DependencyProperty.UnsetValue)
			{
				return GetReturnValue(false, targetType);
			}

			if (values[0] is not MonJobScriptParameter inputParameter ||
			    values[1] is not IEnumerable<AssetManagementCustomCategoryColumn> columns)
			{
				return GetReturnValue(false, targetType);
			}
			
			if (!inputParameter.AssetManagementCustomCategoryColumnI3D.HasValue || 
			    inputParameter.AssetManagementCustomCategoryColumnI3D.Value == 0)
			{
				return GetReturnValue(false, targetType);
			}

			// The value is checked before the column lookup, so an empty, whitespace-only or
			// localized "not set" value returns false without searching the columns.
			var valueString = inputParameter.Value?.ToString() ?? string.Empty;

			if (string.IsNullOrWhiteSpace(valueString) || 
			    valueString.Equals(LocalizedStrings.Skript_Settings_Nicht_Gesetzt, 
				    StringComparison.OrdinalIgnoreCase))
			{
				return GetReturnValue(false, targetType);
			}

			var content = columns.FirstOrDefault(c => c.I3D.Equals(inputParameter.AssetManagementCustomCategoryColumnI3D.Value));

			// A column id missing from the list leaves content null, and the property pattern then
			// treats it as not a password.
			var isPassword = content is { DataKind: Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType.Password };
			
			return GetReturnValue(isPassword, targetType);
		}
		catch
		{
			return GetReturnValue(false, targetType);
		}
	}

	/// <summary>
	/// Konvertiert den bool-Wert in den gewünschten Rückgabetyp
	/// </summary>
	private object GetReturnValue(bool isPassword, Type targetType)
	{
		// Any target type other than Visibility, such as bool, receives the boxed bool.
		if (targetType == typeof(Visibility))
		{
			return isPassword ? Visibility.Visible : Visibility.Collapsed;
		}
		
		return isPassword;
	}

	public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
