/*
 * Turns a stored filter value, held as a string, into the value an input control for the given
 * field type should show, and turns edits back into strings. Text-like types pass through
 * unchanged, switch buttons get a bool, and types with no simple mapping get UnsetValue. The field
 * type comes from the converter parameter, so one converter instance serves every field kind.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Bradefen.Interfaces.CustomCategory;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
	public class CustomCategorySelectedOptionToFilterValueConverter : IValueConverter
	{
		#region Implementation of IValueConverter

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var valueString = value as string;
			// Null and non-string values throw instead of being treated as empty.
			if (valueString == null)
			{
				throw new ArgumentException();
			}

			AssetManagementCustomCategoryFieldType parameterValue;
			if (parameter is AssetManagementCustomCategoryFieldType)
			{
				parameterValue = (AssetManagementCustomCategoryFieldType)parameter;
			}
			else
			{
				throw new ArgumentException();
			}

			switch (parameterValue)
			{
				case AssetManagementCustomCategoryFieldType.Integer:
					return valueString;
				case AssetManagementCustomCategoryFieldType.SwitchButton:
					// bool.TryParse ignores case and surrounding whitespace, so "true" and " False
					// " both parse; any other text yields UnsetValue, which makes the binding fall
					// back rather than show a wrong state.
					if (!bool.TryParse(valueString, out var result))
					{
						return DependencyProperty.UnsetValue;
					}

					return result;
				case AssetManagementCustomCategoryFieldType.TextInput:
					return valueString;
				case AssetManagementCustomCategoryFieldType.Currency:
				case AssetManagementCustomCategoryFieldType.AssetReference:
					return valueString;
				case AssetManagementCustomCategoryFieldType.Date:
				case AssetManagementCustomCategoryFieldType.DocumentReference:
				case AssetManagementCustomCategoryFieldType.Time:
				case AssetManagementCustomCategoryFieldType.DropDown:
					// These types return UnsetValue, so their target property keeps its fallback
					// or default value instead of receiving the raw string.
					return DependencyProperty.UnsetValue;
				default:
					// A field type that is not listed above throws, so adding an enum member means
					// adding a case here.
					throw new ArgumentOutOfRangeException();
			}
		}

		public object ConvertBack(object value,
		                          Type    targetType,
		                          object  parameter,
		                          CultureInfo culture)
		{
			// A toggled switch comes back as "True" or "False". For example, "true" converts to
			// true and back to "True", so the stored casing can change after a round trip. Any
			// other value, including null, is passed back unchanged.
			if (value is bool boolValue)
			{
				return boolValue.ToString();
			}

			return value;
		}

		#endregion
	}
}
