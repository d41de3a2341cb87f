/*
 * Picks a 16x16 icon for each agent dashboard tree row by testing the row's properties against
 * patterns in a fixed order. It builds a new bitmap from the matching pack URI on each call and
 * falls back to the base selector when no pattern matches.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Bradefen.Interfaces.DocuBoard.Device;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard
{
	public class AgentDashboardTreeImageSelector : TreeListNodeImageSelector
	{
		public override ImageSource Select(TreeListRowData rowData)
		{
			// The cast throws if the grid row is not an AgentDashboardTreeItem.
			var row = (AgentDashboardTreeItem)rowData.Row;
			// Case order decides the icon because the first match wins. For example, a Sitemaster
			// device that also has an agent gets the Sitemaster icon, not the agent icon.
			switch (row)
			{
				case { IsCustomerSite: true, CustomerSiteMasterWarning: true }:
					return new BitmapImage(new Uri("pack://application:,,,/Resources/Icons/AgentDashboard/Device_16x16_Warning.png"));
				case { IsCustomerSite: true }:
					return new BitmapImage(new Uri("pack://application:,,,/Resources/Icons/AgentDashboard/Location_16x16.png"));
				case { Role: CustomerSiteSpecialDeviceRole.Sitemaster }:
					return new BitmapImage(new Uri("pack://application:,,,/Resources/Icons/AgentDashboard/Sitemaster_16x16.png"));
				case { Role: CustomerSiteSpecialDeviceRole.Standby }:
					return new BitmapImage(new Uri("pack://application:,,,/Resources/Icons/AgentDashboard/Standby_16x16.png"));
				case { HasAgent: true }:
					return new BitmapImage(new Uri("pack://application:,,,/Resources/Icons/AgentDashboard/WorkstationWithAgent_16x16.png"));
				case { IsWorkstation: true }:
					return new BitmapImage(new Uri("pack://application:,,,/Resources/Icons/AgentDashboard/Workstation_16x16.png"));
				case { IsServer: true }:
					return new BitmapImage(new Uri("pack://application:,,,/Resources/Icons/AgentDashboard/Server_16x16.png"));
			}
			// Property patterns never match null, so a null row ends up here.
			return base.Select(rowData);
		}
	}
}
