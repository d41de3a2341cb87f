/*
 * Builds the localized operator text for a bundle assignment filter condition from two bound
 * values, a CheckBundleFilterType and a negation flag. Convert checks the count and the type of
 * each value, returning beltetra.iid.Ba() on any mismatch, and then picks the plain or the negated
 * label for that operator. Operators without a case throw NotImplementedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
public class MonCheckBundleAssignmentFilterConditionTypeConverter : IMultiValueConverter
{
	public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
	{
		// Any binding that does not supply exactly two values shows the fallback from beltetra.iid.Ba.
		if (values.Length != 2)
		{
			return global::beltetra.iid.Ba();
		}
		// values[0] must be the operator and values[1] the bool flag; if the MultiBinding supplies
		// them in the other order, every conversion returns the fallback.
		object obj = values[0];
		CheckBundleFilterType checkBundleFilterType;
		if (!(obj is CheckBundleFilterType))
		{
			return global::beltetra.iid.Ba();
		}
		checkBundleFilterType = (CheckBundleFilterType)obj;
		obj = values[1];
		bool isNegated;
		if (!(obj is bool))
		{
			return global::beltetra.iid.Ba();
		}
		isNegated = (bool)obj;
		switch (checkBundleFilterType)
		{
		// Each operator has two labels, for example (Contains, false) returns the Enthält entry
		// and (Contains, true) the EnthältNicht entry; the non-negated labels for Contains,
		// StartsWith and EndsWith reuse keys of MonEditBundleAssignmentConditionViewModel.
		case CheckBundleFilterType.IsEqual:
			if (!isNegated)
			{
				return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_IstGleich;
			}
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_IstNicht;
		case CheckBundleFilterType.Contains:
			if (!isNegated)
			{
				return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_Enthält;
			}
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_EnthältNicht;
		case CheckBundleFilterType.StartsWith:
			if (!isNegated)
			{
				return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_BeginntMit;
			}
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_BeginntNichtMit;
		case CheckBundleFilterType.EndsWith:
			if (!isNegated)
			{
				return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_EndetMit;
			}
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_EndetNichtMit;
		default:
			throw new NotImplementedException(LocalizedStrings.MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_UnbekannterFilterTyp);
		}
	}

	public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
}
