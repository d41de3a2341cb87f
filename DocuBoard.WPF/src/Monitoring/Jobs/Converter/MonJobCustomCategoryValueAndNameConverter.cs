/*
 * Builds the display text for a script parameter linked to a custom-category column: "value
 * (column name)", or only "(column name)" when the third binding value carries no category id.
 * Missing bindings or no linked column give the localized "not set" text; wrong input types or
 * exceptions give the localized error text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bradefen.Interfaces.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Converter;

/// <summary>
/// Converter kombiniert den Wert des Parameters und den CustomCategory-Namen aus der DB
/// </summary>
public class MonJobCustomCategoryValueAndNameConverter : System.Windows.Data.IMultiValueConverter
{
	public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
	{
		try
		{
			// Three values are required, but only the first two are tested for UnsetValue; an
			// UnsetValue in values[2] fails the int? cast below and takes the name-only branch.
			if (values.Length < 3 ||
			    values[0] == System.Windows.DependencyProperty.UnsetValue ||
			    values[1] == System.Windows.DependencyProperty.UnsetValue)
			{
				return LocalizedStrings.Skript_Settings_Nicht_Gesetzt;
			}

			if (values[0] is not MonJobScriptParameter inputParameter ||
				values[1] is not IEnumerable<AssetManagementCustomCategoryColumn> columns)
			{
				return LocalizedStrings.Skript_Settings_Fehler;
			}
			
			if (!inputParameter.AssetManagementCustomCategoryColumnI3D.HasValue || 
			    inputParameter.AssetManagementCustomCategoryColumnI3D.Value == 0)
			{
				return LocalizedStrings.Skript_Settings_Nicht_Gesetzt;
			}

			int? categoryId = values[2] as int?;

			var content = columns.FirstOrDefault(c => c.I3D.Equals(inputParameter.AssetManagementCustomCategoryColumnI3D.Value));
			
			// Example: column 5 named Serial is found and values[2] is null, giving "(Serial)";
			// with values[2] = 7 and Value "abc" the result is "abc (Serial)". An unknown column
			// id puts the localized "not found" text inside the brackets.
			if (!categoryId.HasValue || categoryId.Value == 0)
			{
				var defaultName = content?.Name ?? LocalizedStrings.Skript_Settings_Nicht_Gefunden;
				return "(" + defaultName + ")";
			}
			
			var value = inputParameter.Value;
			
			if(string.IsNullOrWhiteSpace(value))
				value = LocalizedStrings.Skript_Settings_Nicht_Gesetzt;
			
			var name = (content == null) ? 
				LocalizedStrings.Skript_Settings_Nicht_Gefunden : 
				content.Name;

			return value + " (" + name + ")";
		}
		catch (Exception ex)
		{
			return LocalizedStrings.Skript_Settings_Fehler + ": " + ex.Message;
		}
	}

	public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
