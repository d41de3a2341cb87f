using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard
{
	/// <summary>
	/// Interaction logic for AgentDashboardView.xaml
	/// </summary>
	public partial class AgentDashboardView
	{
		public AgentDashboardViewModel ViewModel => DataContext as AgentDashboardViewModel;

		public AgentDashboardView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Moves the subscription from the previous view model's Details to the new one's.
		/// </summary>
		private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (e.OldValue is AgentDashboardViewModel oldViewModel)
				oldViewModel.Details.CollectionChanged -= Details_CollectionChanged;
			if (e.NewValue is AgentDashboardViewModel newViewModel)
				newViewModel.Details.CollectionChanged += Details_CollectionChanged;
		}
		/// <summary>
		/// Each change of Details re-expands the whole tree so newly loaded sites show their
		/// devices.
		/// </summary>
		private async void Details_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			//Shortly wait before executing DetailsTreeListView.ExpandAllNodes to let the treelist refresh properly
			await Task.Delay(TimeSpan.FromSeconds(0.1));
			DetailsTreeListView.ExpandAllNodes();
		}

		private void DetailsTreeListView_OnStartRecordDrag(object sender, StartRecordDragEventArgs e)
		{
			var dataObject = e.Data as DataObject;
			object firstRecord = (dataObject?.GetData(typeof(RecordDragDropData)) as RecordDragDropData)?.Records
				.FirstOrDefault();
			switch (firstRecord)
			{
                //Workstation or Server -> Enable the Drag
                case AgentDashboardTreeItem { IsCustomerSite: false }:
					e.AllowDrag = true;
					break;
					//customerSite -> Do not allow the Drag
				default:
					e.AllowDrag = false;
					break;
			}
			e.Handled = true;
		}

		private void DetailsTreeListView_OnDragRecordOver(object sender, DragRecordOverEventArgs e)
		{
			DataObject dataObject = e.Data as DataObject;
			object firstRecord = (dataObject?.GetData(typeof(RecordDragDropData)) as RecordDragDropData)?.Records
				.FirstOrDefault();
			// A drop is only offered when a device is dragged onto a site row; dropping onto
			// another device is refused.
			bool targetRecordIsCustomerSite = (e.TargetRecord as AgentDashboardTreeItem)?.IsCustomerSite == true;
			if (firstRecord is AgentDashboardTreeItem { IsCustomerSite: false } && targetRecordIsCustomerSite)
			{
                e.Effects = DragDropEffects.Move;
				this.AllowDrop = true;
			}
			else
			{
				e.Effects = DragDropEffects.None;
				this.AllowDrop = false;
			}
		}

		private async void DetailsTreeListView_OnDropRecord(object sender, DropRecordEventArgs e)
		{
			// Set before the reassignment starts, since the await returns control to the
			// grid before the following lines run.
			e.Handled = true;
			await OnDrop(e);
		}
		private async Task OnDrop(DropRecordEventArgs e)
		{
			DataObject dataObject = e.Data as DataObject;
			object firstRecord = (dataObject.GetData(typeof(RecordDragDropData)) as RecordDragDropData)?.Records
				.FirstOrDefault();
			// Checks the same source and target rule again at drop time before asking the view
			// model to reassign the device.
			if (firstRecord is AgentDashboardTreeItem { IsCustomerSite: false } && e.TargetRecord is AgentDashboardTreeItem { IsCustomerSite: true } target)
            {
                await ViewModel.DragDropAddDeviceToCustomerSite(firstRecord as AgentDashboardTreeItem, target);
			}
		}
	}
}
