/*
 * Gives the localized connective label for a bundle assignment filter group, in the same order as
 * the icon converter: And maps to the Und label, Or to the Oder label, and any other
 * LogicalOperationType value falls through to the EntwederOder label. Values of another type,
 * including null, return null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
public class MonCheckBundleAssignmentFilterGroupLabelConverter : IValueConverter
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
			return LocalizedStrings.MonCheckBundleAssignmentFilterGroupLabelConverter_Convert_Und;
		}
		if (logicalOperationType == LogicalOperationType.Or)
		{
			return LocalizedStrings.MonCheckBundleAssignmentFilterGroupLabelConverter_Convert_Oder;
		}
		return LocalizedStrings.MonCheckBundleAssignmentFilterGroupLabelConverter_Convert_EntwederOder;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
}
