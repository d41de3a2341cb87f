/*
 * Computes when a check runs next by adding the check's interval to the time its device result was
 * executed. Convert takes a MonCheck and a MonCheckDeviceResultDTO from a MultiBinding, reads
 * ExecutedAt, adds a fixed span chosen by MonCheck.Interval and returns the boxed DateTime.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
public class MonCheckNextOccurrenceConverter : IMultiValueConverter
{
	public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
	{
		// Expects the check first and the device result second, and returns the beltetra.iid.Ba
		// fallback if the count or either type does not match.
		if (values.Length != 2)
		{
			return global::beltetra.iid.Ba();
		}
		if (!(values[1] is MonCheckDeviceResultDTO monCheckDeviceResultDTO))
		{
			return global::beltetra.iid.Ba();
		}
		if (!(values[0] is MonCheck monCheck))
		{
			return global::beltetra.iid.Ba();
		}
		// The sum keeps ExecutedAt's DateTimeKind and is not converted to local time; for example
		// ExecutedAt 10:00 with Every30Min gives 10:30, and Daily gives 10:00 the next day. A sum
		// beyond DateTime.MaxValue throws ArgumentOutOfRangeException.
		DateTime dateTime = monCheckDeviceResultDTO.ExecutedAt;
		switch (monCheck.Interval)
		{
		case Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.EveryMinute:
			dateTime += TimeSpan.FromMinutes(1.0);
			break;
		case Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every5Min:
			dateTime += TimeSpan.FromMinutes(5.0);
			break;
		case Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every10Min:
			dateTime += TimeSpan.FromMinutes(10.0);
			break;
		case Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every30Min:
			dateTime += TimeSpan.FromMinutes(30.0);
			break;
		case Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.EveryHour:
			dateTime += TimeSpan.FromHours(1.0);
			break;
		case Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every3Hours:
			dateTime += TimeSpan.FromHours(3.0);
			break;
		case Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Every6Hours:
			dateTime += TimeSpan.FromHours(6.0);
			break;
		case Bradefen.Interfaces.RMMMonitoring.MonCheckInterval.Daily:
			dateTime += TimeSpan.FromDays(1.0);
			break;
		}
		// An interval without a case leaves dateTime unchanged, so the binding shows ExecutedAt
		// itself instead of a fallback.
		return dateTime;
	}

	public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
}
