/*
 * Turns a custom category field type into a Visibility by comparing the bound value with the
 * converter parameter, so that an element is shown only for the field type it is tagged with.
 * Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Management.Automation;
using System.Windows;
using System.Windows.Data;
using Bradefen.Interfaces.CustomCategory;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
	public class CustomCategorySelectedOptionConverter : IValueConverter
	{
		#region Implementation of IValueConverter

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null value fails this type test too, so an unset binding throws instead of
			// collapsing the element.
			if (value is AssetManagementCustomCategoryFieldType selected)
			{ }
			else
			{
				throw new ParameterBindingException();
			}

			// The parameter must be the enum value itself; a plain string naming the field type is
			// not of this type and throws here.
			if (parameter is AssetManagementCustomCategoryFieldType parameterValue)
			{ }
			else
			{
				throw new ParameterBindingException();
			}

			//Falls die beiden übereinstimmen, wird der Button angezeigt
			return selected == parameterValue ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack(object value,
		                          Type    targetType,
		                          object  parameter,
		                          CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
