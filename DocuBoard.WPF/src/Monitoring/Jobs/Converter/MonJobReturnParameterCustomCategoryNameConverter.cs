/*
 * Maps a MonJobScriptReturnParameter to the name of its linked custom-category column, looked up
 * by id in the column list bound as the second value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Converter;

/// <summary>
/// Konvertiert einen I3D-Wert in den Namen einer CustomCategory Column
/// </summary>
public class MonJobReturnParameterCustomCategoryNameConverter : System.Windows.Data.IMultiValueConverter
{
	public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
	{
		try
		{
			// An unresolved binding, a wrong input type and an unset or zero column id all show
			// the same localized "not set" text rather than an error.
			if (values.Length < 2 ||
			    values[0] == System.Windows.DependencyProperty.UnsetValue ||
			    values[1] == System.Windows.DependencyProperty.UnsetValue)
			{
				return LocalizedStrings.Skript_Settings_Nicht_Gesetzt;
			}

			if (values[0] is not MonJobScriptReturnParameter returnParameter ||
				values[1] is not IEnumerable<AssetManagementCustomCategoryColumn> columns)
			{
				return LocalizedStrings.Skript_Settings_Nicht_Gesetzt;;
			}
			
			if (!returnParameter.AssetManagementCustomCategoryColumnI3D.HasValue || returnParameter.AssetManagementCustomCategoryColumnI3D.Value == 0)
			{
				return LocalizedStrings.Skript_Settings_Nicht_Gesetzt;;
			}

			var content = columns.FirstOrDefault(c => c.I3D.Equals(returnParameter.AssetManagementCustomCategoryColumnI3D.Value));
			
			// An id that matches no column shows the localized "not found" text; only exceptions
			// produce the error text, with the exception message appended.
			return content == null ? LocalizedStrings.Skript_Settings_Nicht_Gefunden : content.Name;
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
