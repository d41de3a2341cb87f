/*
 * Maps a MonActivityLevel to display text for one-way bindings, taking one string per level from
 * beltetra.iid members. Unlike the other converters here, it throws instead of returning a
 * fallback: a value of another type, null included, raises InvalidArgumentException, and a level
 * outside the four cases raises ArgumentOutOfRangeException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
public class MonActivityLevelToStringConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// The exception message is formatted with the value's runtime type; for null,
		// value?.GetType() yields null instead of throwing NullReferenceException.
		MonActivityLevel monActivityLevel = ((value is MonActivityLevel) ? ((MonActivityLevel)value) : throw new global::Microsoft.SqlServer.Management.Common.InvalidArgumentException(string.Format(global::beltetra.iid.UP(), value?.GetType())));
		switch (monActivityLevel)
		{
		case MonActivityLevel.ALERT:
			return global::beltetra.iid.Up();
		case MonActivityLevel.MONITORED:
			return global::beltetra.iid.lP();
		case MonActivityLevel.INFO:
			return global::beltetra.iid.Dw();
		case MonActivityLevel.FINISHED:
			return global::beltetra.iid.aL();
		default:
			throw new ArgumentOutOfRangeException();
		}
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
}
