using System;
using System.Globalization;
using System.Windows.Data;
using RMM.Checks.Shared.Entities.HardDriveCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HardDriveCheck
{
	/// <summary>
	///     Converts a <see cref="HardDriveLimitConfiguration" /> to a <see cref="string" />
	///     e.g. Limit is 5 GB => "5 GB" Limit is 0.1 => 10%
	/// </summary>
	public class HardDriveLimitConfigurationToStringConverter : IValueConverter
	{
		/// <inheritdoc />
		public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
		{
			if ( value is HardDriveLimitConfiguration config )
			{
				// A fixed limit is an absolute byte count; otherwise Limit is a fraction of
				// capacity.
				if ( config.LimitIsFixed )
				{
					return FormatBytes( config.Limit );
				}

				// The fraction is shown as a percentage with one decimal place, e.g. 0.1234 gives
				// "12.3%".
				return Math.Round( config.Limit * 100, 1 ) + "%";
			}

			return "";
		}

		/// <inheritdoc />
		public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		///     Formats the given bytes to a human readable string containing the unit (e.g. kB, MB)
		/// </summary>
		/// <param name="bytes">Bytes to convert</param>
		/// <returns>The formatted string</returns>
		private static string FormatBytes( decimal bytes, bool valueWasNegative = false )
		{
			string[] types =
			{
				"B", "kB", "MB", "GB", "TB"
			};

			decimal resultBytes = bytes;

			int i = 0;
			// Same scaling as the hard drive view model: 5368709120 bytes divides down to "5 GB".
			for ( ; ( i < types.Length ) && ( bytes >= 1024 || bytes <= -1024 ); i++, bytes /= 1024 )
			{
				resultBytes = bytes / 1024.0m;
			}

			return $"{resultBytes} {types[i]}";
		}
	}
}
