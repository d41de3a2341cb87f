/*
 * Builds the description text for a tree row from four bound values, in the order IsCustomerSite,
 * CustomerSiteMasterWarning, IsDevice and Role. Site rows get a message that says whether a
 * Sitemaster exists, and device rows get their role name or an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Bradefen.Interfaces.DocuBoard.Device;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard
{
	public class AgentDashboardTreeItemDescriptionConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// Any value that is not a bool, such as an unset binding, becomes null here.
			bool? isCustomerSite = values[0] as bool?;
			bool? customerSiteMasterWarning = values[1] as bool?;
			bool? isDevice = values[2] as bool?;
			CustomerSiteSpecialDeviceRole? role = values[3] as CustomerSiteSpecialDeviceRole?;
			// Role may be null. Only the three flags are required.
			if (isCustomerSite == null || customerSiteMasterWarning == null || isDevice == null)
				return null;
			if (isCustomerSite.Value)
			{
				if (customerSiteMasterWarning.Value)
					return LocalizedStrings.Convert_KeinSitemaster;
				return LocalizedStrings.Convert_SitemasterVorhanden;
			}
			if (isDevice.Value)
			{
				if (role == null)
					return string.Empty;
				// The role's display name comes from the view model's shared helper.
				return AgentDashboardViewModel.GetRoleName(role.Value);
			}
			return null;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// The conversion works in one direction only.
			throw new NotSupportedException();
		}
	}

}
