/*
 * Multi-value converter that shows a service's caption for its name. It expects values[0] to be
 * the service name. It expects values[1] to be either a collection of selection containers or a
 * collection of service DTOs. It returns the caption of the first entry whose ServiceName matches
 * exactly. A wrong value count, a non-string name, an unknown collection type or no match all
 * yield an empty string. ConvertBack throws, so only one-way bindings can use it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck
{
	public class WindowsServiceNameToCaptionConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			if (values.Length != 2) return "";

			if (!(values[0] is string serviceName)) return "";

			if (values[1] is BindableCollection<AssetManagementServiceSelectionContainer> assetManagementServiceSelectionContainer)
			{
				// String == is an ordinal, case-sensitive comparison, so "spooler" does not match
				// "Spooler".
				AssetManagementServiceSelectionContainer matchingContainer = assetManagementServiceSelectionContainer.FirstOrDefault(service => service.Service.ServiceName == serviceName);
				return matchingContainer?.Service?.Caption ?? "";
			}

			if (values[1] is BindableCollection<AssetManagementServiceDTO> assetManagementServices)
			{
				AssetManagementServiceDTO matchingService = assetManagementServices.FirstOrDefault(service => service.ServiceName == serviceName);
				return matchingService?.Caption ?? "";
			}

			return "";
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
