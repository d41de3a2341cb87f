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
/// Converter der Visibility bzw. bool zurückgibt, außer bei einem gefüllten Password-Feld einer CustomCategory
/// </summary>
public class MonJobCustomCategoryIsNotPasswordConverter : IMultiValueConverter
{
	public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
	{
		try
		{
			// Any missing or not yet bound input makes the field count as "not a password", so the
			// control stays visible while bindings settle.
			if (values.Length < 2 ||
			    values[0] == DependencyProperty.UnsetValue ||
			    values[1] == DependencyProperty.UnsetValue)
			{
				return GetReturnValue(true, targetType);
			}

			if (values[0] is not MonJobScriptParameter inputParameter ||
			    values[1] is not IEnumerable<AssetManagementCustomCategoryColumn> columns)
			{
				return GetReturnValue(true, targetType);
			}
			
			// A column reference of null or 0 means the parameter is not linked to a custom field,
			// so nothing is hidden.
			if (!inputParameter.AssetManagementCustomCategoryColumnI3D.HasValue || 
			    inputParameter.AssetManagementCustomCategoryColumnI3D.Value == 0)
			{
				return GetReturnValue(true, targetType);
			}

			// If no column matches the stored I3D, content is null and the property pattern below
			// yields false rather than throwing.
			var content = columns.FirstOrDefault(c => c.I3D.Equals(inputParameter.AssetManagementCustomCategoryColumnI3D.Value));
			
			var isPassword = content is { DataKind: Bradefen.Interfaces.CustomCategory.AssetManagementCustomCategoryFieldType.Password };

			if (!isPassword)
				return GetReturnValue(true, targetType);

			// A password field with an empty or whitespace value, or only the localized "not set"
			// placeholder, is still shown; only a filled password field returns false.
			var valueText = inputParameter.Value?.ToString() ?? string.Empty;
			
			if(string.IsNullOrWhiteSpace(valueText) ||
			   valueText.Equals(LocalizedStrings.Skript_Settings_Nicht_Gesetzt, StringComparison.OrdinalIgnoreCase))
				return GetReturnValue(true, targetType);

			return GetReturnValue(false, targetType);
		}
		catch
		{
			// Any failure falls back to the visible state, so a conversion error never hides the
			// input.
			return GetReturnValue(true, targetType);
		}
	}

	/// <summary>
	/// Konvertiert den bool-Wert in den gewünschten Rückgabetyp
	/// </summary>
	private object GetReturnValue(bool isNotPassword, Type targetType)
	{
		// The same converter serves both Visibility and bool targets; any other target type
		// receives the raw bool.
		if (targetType == typeof(Visibility))
		{
			return isNotPassword ? Visibility.Visible : Visibility.Collapsed;
		}
		
		return isNotPassword;
	}

	public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
