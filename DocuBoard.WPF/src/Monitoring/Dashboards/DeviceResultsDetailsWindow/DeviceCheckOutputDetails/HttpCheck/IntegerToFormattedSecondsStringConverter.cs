using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HttpCheck
{
	/// <summary>
	///     Converts a integer number to a formatted string to display seconds
	///     e.g. 10  to "10s"
	/// </summary>
	public class IntegerToFormattedSecondsStringConverter : IValueConverter
	{
		/// <inheritdoc />
		public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
		{
			// Only boxed int values are formatted, e.g. 10 becomes "10s". Any other type,
			// including long or null, gives an empty string.
			if ( value is int seconds )
			{
				return string.Format( "{0}s", seconds );
			}

			return "";
		}

		/// <inheritdoc />
		public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
		{
			// One-way conversion only; a two-way binding would throw here.
			throw new NotSupportedException();
		}
	}
}
