/*
 * Holds one analysed event row (ID, devices, link, highest severity) and the view's code-behind,
 * which passes clicked hyperlinks to Process.Start and copies the tree's selected node into the
 * view model.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Bradefen.Data.WebServices.Administration.AssetManagement;

namespace DocuBoard.WPF.Views.EvenlogDashboard
{
	public class EventlogEventAnalysisItem
	{
		public int EventId { get; set; }
		public List<AssetManagementEventlogDTO> Devices { get; set; }
		public string Link { get; set; }
		public Bradefen.Interfaces.Events.AssetManagementEventSeverityType HighestSeverity { get; set; }

	}
	public partial class EventlogEventAnalysisView : UserControl
	{
		public EventlogEventAnalysisView()
		{
			InitializeComponent();
		}

		private void Hyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			Process.Start(e.Uri.AbsoluteUri);
		}

		private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
		{
			// A DataContext or selected node of another type makes a cast throw; the catch then
			// leaves SelectedEvent unchanged, while a null NewValue sets it to null.
			try
			{
				((EventlogEventAnalysisViewModel)DataContext).SelectedEvent = (EventlogAnalysisEventTreeItemViewModel)e.NewValue;
			}
			catch
			{
				// ignored
			}
		}
	}
}
