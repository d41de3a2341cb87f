/*
 * Picks the image for a bundle assignment filter group from its LogicalOperationType: And and Or
 * get their own images, and any other operator value gets the MonXor image. A value of another
 * type, or null, yields null. Each call creates a new BitmapImage from the ResourceLinks URI.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
public class MonCheckBundleAssignmentFilterGroupIconConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		if (!(value is LogicalOperationType))
		{
			return null;
		}
		LogicalOperationType logicalOperationType = (LogicalOperationType)value;
		if (logicalOperationType == LogicalOperationType.And)
		{
			return new BitmapImage(ResourceLinks.MonAnd);
		}
		if (logicalOperationType == LogicalOperationType.Or)
		{
			return new BitmapImage(ResourceLinks.MonOr);
		}
		return new BitmapImage(ResourceLinks.MonXor);
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
}
