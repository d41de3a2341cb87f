/*
 * Turns a CheckBundleFilterTarget into the localized label naming what a bundle assignment
 * condition tests, such as the hostname or the site role. Convert checks the value's type, then
 * picks one LocalizedStrings entry per target through a switch. Only one-way use works, because
 * ConvertBack throws NotImplementedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
public class MonCheckBundleAssignmentFilterConditionTargetConverter : IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// A null or non-target value gets the shared fallback from beltetra.iid.Ba rather than an
		// exception, unlike an unlisted target value.
		if (!(value is CheckBundleFilterTarget))
		{
			return global::beltetra.iid.Ba();
		}
		CheckBundleFilterTarget checkBundleFilterTarget = (CheckBundleFilterTarget)value;
		switch (checkBundleFilterTarget)
		{
		// Labels come from three groups of resource keys: the first seven targets reuse strings of
		// MonEditBundleAssignmentConditionViewModel, the next seven use keys named after this
		// converter, and CustomField uses the shared Shared_EigenesFeld key, so a new target needs
		// a case and a resource entry of its own.
		case CheckBundleFilterTarget.Hostname:
			return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_DerGerätename;
		case CheckBundleFilterTarget.Role:
			return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_EineRolle;
		case CheckBundleFilterTarget.ApplicationName:
			return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_DerNameEinerAnwendung;
		case CheckBundleFilterTarget.ServiceName:
			return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_EinServiceName;
		case CheckBundleFilterTarget.OperatingSystem:
			return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_DasBetriebssystem;
		case CheckBundleFilterTarget.AdUnitName:
			return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_EinActiveDirectoryOUName;
		case CheckBundleFilterTarget.DeviceClass:
			return LocalizedStrings.MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_DieGeräteklasse;
		case CheckBundleFilterTarget.CustomerNumber:
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Kundennummer;
		case CheckBundleFilterTarget.DeviceNumber:
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Gerätenummer;
		case CheckBundleFilterTarget.SiteNumber:
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Standort_Nummer;
		case CheckBundleFilterTarget.MaufacturerName:
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Der_Hersteller;
		case CheckBundleFilterTarget.DeviceModelName:
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Das_Modell;
		case CheckBundleFilterTarget.SiteName:
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Der_Standortname;
		case CheckBundleFilterTarget.SiteRole:
			return LocalizedStrings.MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Standort_Rolle;
		case CheckBundleFilterTarget.CustomField:
			return LocalizedStrings.Shared_EigenesFeld;
		// An enum value that matches no case, for example an integer cast to
		// CheckBundleFilterTarget, throws NotImplementedException with a localized message instead
		// of showing a fallback, so the binding error surfaces.
		default:
			throw new NotImplementedException(LocalizedStrings.MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_UnbekanntesFilterZiel);
		}
	}

	/// <summary>
	/// Because this always throws, bindings using the converter must be OneWay or OneTime.
	/// </summary>
	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotImplementedException();
	}
}
}
