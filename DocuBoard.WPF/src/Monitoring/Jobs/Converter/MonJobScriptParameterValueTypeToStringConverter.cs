/*
 * Turns a script parameter's value type into a localized label for display. values[0] is the
 * MonJobScriptParameter, values[1] an optional category id and values[2] the column list; only
 * values[0] is required. When the parameter is linked to a custom-category column, the label gets
 * a suffix: the localized custom-field text placed between strings from beltetra.iid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;


namespace DocuBoard.WPF.Views.Monitoring.Jobs.Converter;

/// <summary>
/// Wert-Konverter für MonJobScriptParameter.ValueType.
/// Benötigt als MultiValue den MonJobScriptParameter, die I3D von AssetManagementCustomCategoryColumn, 
/// sowie die Gesamte Liste der AssetManagementCustomCategoryColumn.
/// Die I3D vom MonJobScriptParameter lässt bei null ein Fehler im UI zu sehen.
/// </summary>
public class MonJobScriptParameterValueTypeToStringConverter : System.Windows.Data.IMultiValueConverter
{
	public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		// Unlike values[0], values[1] and values[2] are not checked for UnsetValue; the as casts
		// below turn such values into null.
		if (values.Length < 3 || values[0] == System.Windows.DependencyProperty.UnsetValue)
		{
			return string.Empty;
		}

		if (values[0] is not MonJobScriptParameter param)
		{
			return string.Empty;
		}
		
		var cCId = values[1] as int?;
		
		var customFieldCOllection = values[2] as IEnumerable<AssetManagementCustomCategoryColumn>;
		
		// A ValueType outside these five cases throws, and since this method has no try/catch, the
		// exception reaches the binding.
		var returnString = param.ValueType switch
		{
			MonScriptParameterValueType.Text => DocuBoard.WPF.Resources.LocalizedStrings
				.PowershellCheckInputValueType_Text,
			MonScriptParameterValueType.Date => DocuBoard.WPF.Resources.LocalizedStrings
				.PowershellCheckInputValueType_Date,
			MonScriptParameterValueType.Integer => DocuBoard.WPF.Resources.LocalizedStrings
				.PowershellCheckInputValueType_Integer,
			MonScriptParameterValueType.Password => DocuBoard.WPF.Resources.LocalizedStrings
				.PowershellCheckInputValueType_Password,
			MonScriptParameterValueType.ErrorForCustomCategory => DocuBoard.WPF.Resources.LocalizedStrings
				.PowershellCheckInputValueType_Error_CustomCategory,
			_ => throw new ArgumentOutOfRangeException()
		};
		
		
		if (param.AssetManagementCustomCategoryColumnI3D.HasValue)
		{
			// The label is recomputed from the column's DataKind, overriding ValueType, only when
			// the parameter names a column but no category id is bound.
			if (!cCId.HasValue || cCId.Value == 0)
			{
				//Ungültige CustomCategory
				var valueType = customFieldCOllection?.FirstOrDefault(c => c.I3D.Equals(param.AssetManagementCustomCategoryColumnI3D.Value));

				if (valueType != null)
				{
					//Ersetzen des Wertes aufgrund der CustomCategory-Typ
					returnString = valueType.DataKind switch
					{
						AssetManagementCustomCategoryFieldType.Text => DocuBoard.WPF.Resources
							.LocalizedStrings.PowershellCheckInputValueType_Text,
						AssetManagementCustomCategoryFieldType.Integer => DocuBoard.WPF.Resources
							.LocalizedStrings.PowershellCheckInputValueType_Integer,
						AssetManagementCustomCategoryFieldType.Date => DocuBoard.WPF.Resources.LocalizedStrings
							.PowershellCheckInputValueType_Date,
						AssetManagementCustomCategoryFieldType.Password => DocuBoard.WPF.Resources
							.LocalizedStrings.PowershellCheckInputValueType_Password,
						_ => beltetra.iid.Si() + returnString + beltetra.iid.SJ()
					};
					return returnString + beltetra.iid.GZ() + LocalizedStrings.Shared_EigenesFeld + beltetra.iid.Gz();
				}
			}

			// This line is reached when a category id is present or the column is not in the list.
			// The label still gets the custom-field suffix, so every linked parameter shows it.
			return returnString + beltetra.iid.GZ() + LocalizedStrings.Shared_EigenesFeld + beltetra.iid.Gz();
		}
		
		return returnString;
	}
	
	public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
