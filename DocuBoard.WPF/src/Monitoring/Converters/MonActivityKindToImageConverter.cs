/*
 * Picks the icon for an activity-feed entry from its activity kind. Each call builds a new
 * BitmapImage from a URI in ResourceLinks, and kinds that have no case get the unknown icon.
 * Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using DocuBoard.WPF.Resources;
using Microsoft.SqlServer.Management.Common;

namespace DocuBoard.WPF.Views.Monitoring.Converters
{
	public class MonActivityKindToImageConverter : IValueConverter
	{
		#region Implementation of IValueConverter

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			MonActivityKind type;
			// Null or a value of another type throws; the message reports the actual runtime type.
			if (value is MonActivityKind typeValue)
			{
				type = typeValue;
			}
			else
			{
				throw new InvalidArgumentException(
					$"value must be of type MonActivityKindToStringConverter (was: {value?.GetType()})");
			}

			// Each branch creates its own BitmapImage, so images are not shared or cached between
			// rows. Every converted row loads its icon from the resource URI again.
			switch (type)
			{
				case MonActivityKind.ChildEntityCreated:
					return new BitmapImage(ResourceLinks.Add);

				case MonActivityKind.ChildEntityRemoved:
					return new BitmapImage(ResourceLinks.Löschen);

				case MonActivityKind.ChildEntityModified:
					return new BitmapImage(ResourceLinks.EditPencil);

				case MonActivityKind.DirectNowSessionStart:
					return new BitmapImage(ResourceLinks.DirectNowIcon16X16);

				case MonActivityKind.InventoryStart:
					return new BitmapImage(ResourceLinks.MonActivityFeedInventory);

				case MonActivityKind.SupRemoSessionStart:
					return new BitmapImage(ResourceLinks.SupRemoLogoImage);

				case MonActivityKind.SettingsChange:
					return new BitmapImage(ResourceLinks.Settings);

				case MonActivityKind.RMMDeploymentManagerDeploymentTaskUserExecuted:
					return new BitmapImage(ResourceLinks.Deployment);

				case MonActivityKind.MonitoringState:
					return new BitmapImage(ResourceLinks.MonActivityFeedMonitoring);

				case MonActivityKind.Patchmanagement:
					return new BitmapImage(ResourceLinks.MonActivityFeedPatchmanagement);

				case MonActivityKind.Security:
					return new BitmapImage(ResourceLinks.MonActivityFeedSecurity);

				case MonActivityKind.MonitoringCheckModified:
					return new BitmapImage(ResourceLinks.MonEdit32);

				case MonActivityKind.ServiceModeChange:
					return new BitmapImage(ResourceLinks.ScheduleEdit);

				// Kinds without a case here fall back to this icon, even when they have a text
				// label. For example, MonitoringCheckExecuted has a label in the kind-to-text
				// converter but gets the unknown icon.
				default:
					return new BitmapImage(ResourceLinks.Unbekannt);
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion
	}
}
