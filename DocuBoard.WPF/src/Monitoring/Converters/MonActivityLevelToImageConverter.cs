/*
 * Picks the status icon for an activity's severity level, with one image for each of Ok, Warning,
 * Error and Info. Converting back is not supported.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using DocuBoard.WPF.Resources;
using Microsoft.SqlServer.Management.Common;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
	public class MonActivityLevelToImageConverter : IValueConverter
	{
		#region Implementation of IValueConverter

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			MonActivityLevel level;
			// Null or a value of another type throws with the runtime type in the message.
			if (value is MonActivityLevel levelValue)
			{
				level = levelValue;
			}
			else
			{
				throw new InvalidArgumentException(
					$"value must be of type MonActivityLevelToImageConverter (was: {value?.GetType()})");
			}

			// A new BitmapImage is created on every call from the level's resource URI.
			switch (level)
			{
				case MonActivityLevel.Ok:
					return new BitmapImage(ResourceLinks.MonCheckOk);
				case MonActivityLevel.Warning:
					return new BitmapImage(ResourceLinks.MonCheckWarning);
				case MonActivityLevel.Error:
					return new BitmapImage(ResourceLinks.MonCheckError);
				case MonActivityLevel.Info:
					return new BitmapImage(ResourceLinks.MonInfo);
				// Unlike the kind converters, an unlisted level throws instead of falling back to
				// an icon, so a new level must get a case here before it can be bound.
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
