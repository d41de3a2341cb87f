/*
 * Maps the kind of object an activity-feed entry targets to a localized display label. Several
 * kinds share one label, one kind gets a fixed text, and any kind without a case gets the
 * localized "unknown" label instead of an exception. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DocuBoard.WPF.Resources;
using Microsoft.SqlServer.Management.Common;
using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
	public class MonActivityFeedTargetTypeToStringConverter : IValueConverter
	{
		#region Implementation of IValueConverter

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			BradefenObjectKindNumeric type;
			// Null or a non-enum value throws, so a binding must always supply a kind.
			if (value is BradefenObjectKindNumeric typeValue)
			{
				type = typeValue;
			}
			else
			{
				throw new InvalidArgumentException($"value must be of type MonActivityFeedTargetType (was: {value?.GetType()})");
			}

			switch (type)
			{
				// CheckCenter and CheckCenter2 both get the check label. Customer and Customer5,
				// Asset and Device, and the two deployment task kinds are likewise paired, so the
				// UI does not tell these pairs apart.
				case BradefenObjectKindNumeric.CheckCenter:
					return LocalizedStrings.MonActivityFeedTargetTypeToStringConverter_Convert_Check;
				case BradefenObjectKindNumeric.Customer:
					return LocalizedStrings.Kunde;
				case BradefenObjectKindNumeric.Asset:
					return LocalizedStrings.Gerät;
				case BradefenObjectKindNumeric.Site:
					return LocalizedStrings.Standort;
				case BradefenObjectKindNumeric.RMMDeploymentManagerDeploymentTask:
					return LocalizedStrings.MonActivityFeedTargetTypeToStringConverter_Convert_Deployment_Job;
				case BradefenObjectKindNumeric.RMMDeploymentManagerDeploymentTaskDirectNow:
					return LocalizedStrings.MonActivityFeedTargetTypeToStringConverter_Convert_Direct_Now;
				case BradefenObjectKindNumeric.Setting:
					return LocalizedStrings.Einstellungen;
				case BradefenObjectKindNumeric.Device:
					return LocalizedStrings.Gerät;
				case BradefenObjectKindNumeric.Customer5:
					return LocalizedStrings.Kunde;
				case BradefenObjectKindNumeric.CheckCenter2:
					return LocalizedStrings.MonActivityFeedTargetTypeToStringConverter_Convert_Check;
				case BradefenObjectKindNumeric.RMMDeploymentManagerDeploymentTask2:
					return LocalizedStrings.MonActivityFeedTargetTypeToStringConverter_Convert_Deployment_Job;
				// This label is a fixed string that is not taken from LocalizedStrings, so it
				// reads the same in every UI language.
				case BradefenObjectKindNumeric.DirectoryDeactivation:
					return "Active Directory";
				case BradefenObjectKindNumeric.AssetType3:
					return LocalizedStrings.Geräteart;
				case BradefenObjectKindNumeric.ServiceMode:
					return LocalizedStrings.Neustart;
				// Unlisted kinds, including any added to the enum later, fall back to the unknown
				// label rather than throwing.
				default:
					return LocalizedStrings.BitlockerManagementViewModel_Load_Unbekannt;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
