/*
 * Formats an activity timestamp as a short label: a localized "today at" or "yesterday at" prefix
 * plus the hour and minute, or only the date for older entries. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;
using Microsoft.SqlServer.Management.Common;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
	public class MonActivityDateToFancyString : IValueConverter
	{
		#region Implementation of IValueConverter

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			DateTime time;
			// Null or any non-DateTime value throws with the actual runtime type in the message.
			if (value is DateTime timeValue)
			{
				time = timeValue;
			}
			else
			{
				throw new InvalidArgumentException($"value must be of type DateTime (was: {value?.GetType()})");
			}

			// Only the calendar date is compared, so for a local Today 23:59 and 00:01 both take
			// this branch; the timestamp is used as given, with no time zone conversion.
			if (time.Date == DateTime.Today)
			{
				return $"{LocalizedStrings.MonActivityDateToFancyString_Convert_Heute_um_}{string.Format("{0:HH:mm}", time)}";
			}
			else if (time.Date == DateTime.Now.Date.AddDays(-1))
			{
				return $"{LocalizedStrings.MonActivityDateToFancyString_Convert_Gestern_um_}{string.Format("{0:HH:mm}", time)}";
			}
			else
			{
				// Entries from two days ago or earlier, and also future dates, show only the day,
				// for example 03.04.2023, with no time.
				return time.ToString("dd.MM.yyyy");
			}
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
