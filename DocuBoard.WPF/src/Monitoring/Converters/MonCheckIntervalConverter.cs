/*
 * Converts a MonCheckInterval into its localized schedule text, one LocalizedStrings entry per
 * interval. Convert never throws: wrong types return beltetra.iid.Ba() and unlisted interval
 * values a generic unknown-interval label. MonCheckNextOccurrenceConverter turns the same eight
 * intervals into time spans, so a new interval needs a case in both.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
public class MonCheckIntervalConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Null or non-interval values get the fallback from beltetra.iid.Ba, whereas an unlisted
		// interval value gets the unknown-interval label.
		if (!(value is MonCheckInterval))
		{
			return global::beltetra.iid.Ba();
		}
		MonCheckInterval monCheckInterval = (MonCheckInterval)value;
		switch (monCheckInterval)
		{
		case MonCheckInterval.EveryMinute:
			return LocalizedStrings.MonCheckIntervalConverter_Convert_Jede_Minute;
		case MonCheckInterval.Every5Min:
			return LocalizedStrings.MonCheckIntervalConverter_Convert_Alle5Minuten;
		case MonCheckInterval.Every10Min:
			return LocalizedStrings.MonCheckIntervalConverter_Convert_Alle10Minuten;
		case MonCheckInterval.Every30Min:
			return LocalizedStrings.MonCheckIntervalConverter_Convert_Alle30Minuten;
		case MonCheckInterval.EveryHour:
			return LocalizedStrings.MonCheckIntervalConverter_Convert_JedeStunde;
		case MonCheckInterval.Every3Hours:
			return LocalizedStrings.MonCheckIntervalConverter_Convert_Alle3Stunden;
		case MonCheckInterval.Every6Hours:
			return LocalizedStrings.MonCheckIntervalConverter_Convert_Alle6Stunden;
		// Daily reuses the ScheduledInventoryView resource instead of a key named after this
		// converter, so editing that string changes both places.
		case MonCheckInterval.Daily:
			return LocalizedStrings.ScheduledInventoryView_EinmalAmTag;
		default:
			return LocalizedStrings.MonCheckIntervalConverter_Convert_UnbekanntesIntervall;
		}
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
}
