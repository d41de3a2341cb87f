/*
 * Maps an activity-feed entry's kind to the localized caption shown beside it. It covers the same
 * kinds as the kind-to-image converter plus MonitoringCheckExecuted, and any other kind gets the
 * localized "unknown" text. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using DocuBoard.WPF.Resources;
using Microsoft.SqlServer.Management.Common;


namespace DocuBoard.WPF.Views.Monitoring.Converters
{
	public class MonActivityKindToStringConverter : IValueConverter
	{
		#region Implementation of IValueConverter

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			MonActivityKind type;
			// Null or a non-enum value throws rather than showing a placeholder caption.
			if (value is MonActivityKind typeValue)
			{
				type = typeValue;
			}
			else
			{
				throw new InvalidArgumentException(
					$"value must be of type MonActivityKindToStringConverter (was: {value?.GetType()})");
			}

			// The set of kinds handled here and in the image converter differ by one, so when
			// adding a kind, both switches need a case to get a caption and a matching icon.
			switch (type)
			{
				case MonActivityKind.MonitoringState:
					return LocalizedStrings.Monitoring;

				case MonActivityKind.Patchmanagement:
					return LocalizedStrings.Patchmanagement;

				case MonActivityKind.Security:
					return LocalizedStrings.Security;

				case MonActivityKind.InventoryStart:
					return LocalizedStrings.MonActivityKindToStringConverter_Convert_Inventarisierung;

				// This is the only kind that has its own caption but no dedicated icon.
				case MonActivityKind.MonitoringCheckExecuted:
					return LocalizedStrings.MonActivityKindToStringConverter_Convert_Check_ausgeführt;

				case MonActivityKind.SupRemoSessionStart:
					return LocalizedStrings.MonActivityKindToStringConverter_Convert_SupRemo_Session_gestartet;

				case MonActivityKind.DirectNowSessionStart:
					return LocalizedStrings.MonActivityKindToStringConverter_Convert_DirectNow_Session_gestartet;

				case MonActivityKind.RMMDeploymentManagerDeploymentTaskUserExecuted:
					return LocalizedStrings.Lizenz;

				case MonActivityKind.MonitoringCheckModified:
					return LocalizedStrings.MonActivityKindToStringConverter_Convert_Check_bearbeitet;

				case MonActivityKind.ChildEntityModified:
					return LocalizedStrings.Bearbeiten;

				case MonActivityKind.ChildEntityCreated:
					return LocalizedStrings.Hinzufügen;

				case MonActivityKind.ChildEntityRemoved:
					return LocalizedStrings.Löschen;

				case MonActivityKind.SettingsChange:
					return LocalizedStrings.MonActivityKindToStringConverter_SettingsChange;

				case MonActivityKind.ServiceModeChange:
					return LocalizedStrings.ServiceModeEditViewModel_ServiceModeEditViewModel_Wartungsmodus;

				// Unlisted kinds show this caption instead of throwing, so new enum members still
				// render.
				default:
					return LocalizedStrings.Unbekannt;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
