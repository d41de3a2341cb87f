/*
 * A WPF control with two tabs changes the host ribbon's merged content when the selected tab
 * changes, and its Caliburn.Micro conductor view model builds two child view models. On the first
 * tab the control merges the group content's ribbon and resets the customer child's data. On the
 * second tab it merges the customer list content's ribbon and starts loading customer data without
 * waiting for it.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.DevExpressControls.Interfaces;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement
{
	/// <summary>
	/// Interaktionslogik für AppGroupManagementView.xaml
	/// </summary>
	public partial class AppGroupManagementView : UserControl
	{
		public AppGroupManagementView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Null until a view model is bound; the tab handler skips its view model calls until then.
		/// </summary>
		private AppGroupManagementViewModel ViewModel => this.DataContext as AppGroupManagementViewModel;
		public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => RibbonControl;

		private void LayoutGroup_OnSelectedTabChildChanged(object sender,
			DevExpress.Xpf.Core.ValueChangedEventArgs<System.Windows.FrameworkElement> e)
		{
			// Unmerging first keeps ribbons from the previous tab from piling up; any index other
			// than 0 or 1 leaves the ribbon unmerged.
			this.Ribbon.UnMerge();

			if (TabGroup2.SelectedTabIndex == 0)
			{
				if (this.GroupContent.Content is IHaveRibbonToMerge haveRibbonToMerge)
				{
					this.Ribbon.Merge(haveRibbonToMerge.Ribbon);
				}

				// This runs each time the first tab is selected, including when the customer tab
				// was never opened.
				this.ViewModel?.AppGroupCustomerAdministrationViewModel.ResetDataOnClose();
			}

			if (TabGroup2.SelectedTabIndex == 1)
			{
				if (this.CustomerListContent.Content is IHaveRibbonToMerge ribbon)
				{
					this.Ribbon.Merge(ribbon.Ribbon);
				}

				// Forget drops the task, so the handler returns at once and a new load starts each
				// time this tab is selected.
				this.ViewModel?.AppGroupCustomerAdministrationViewModel.LoadData().Forget();
			}
		}
	}

	public class AppGroupManagementViewModel : Conductor<object>
	{
		private GroupManagementViewModel _groupManagementViewModel;
		private AppGroupCustomerAdministrationViewModel _appGroupCustomerAdministrationViewModel;

		public AppGroupManagementViewModel()
		{
			this.DisplayName = LocalizedStrings.GroupManagementViewModel_GroupManagementViewModel_GruppenUndRechteVerwaltung;
			this.GroupManagementViewModel = new GroupManagementViewModel();
			// The group child is created directly, but the customer child comes from the IoC
			// container, so the container's registration decides whether it is shared.
			this.AppGroupCustomerAdministrationViewModel = IoC.Get<AppGroupCustomerAdministrationViewModel>();
		}

		public GroupManagementViewModel GroupManagementViewModel
		{
			get => _groupManagementViewModel;
			set => Set(ref _groupManagementViewModel, value);
		}

		public AppGroupCustomerAdministrationViewModel AppGroupCustomerAdministrationViewModel
		{
			get => _appGroupCustomerAdministrationViewModel;
			set => Set(ref _appGroupCustomerAdministrationViewModel, value);
		}

		public async Task Initialize()
		{
			// Only the group child is initialized here; the customer child loads its data only
			// when its tab is selected.
			await this.GroupManagementViewModel.Initialize();
		}
	}
}
