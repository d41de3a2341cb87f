/*
 * Restores and saves the layouts of two grids through a layout manager taken from the IoC
 * container, once a matching view model becomes the DataContext. Layouts are restored when a
 * grid's items source changes, and saved on the view model's save event or, for the checks grid,
 * on deactivation.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using beltetra;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Device;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device;

public partial class MonDeviceDashboardView : UserControl
{
	private ILayoutManager _layoutManager;

	private MonDeviceDashboardViewModel _viewModel;

	public MonDeviceDashboardView()
	{
		InitializeComponent();
		base.DataContextChanged += OnDataContextChanged;
	}

	private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
	{
		if (base.DataContext is MonDeviceDashboardViewModel monDeviceDashboardViewModel)
		{
			// Unsubscribing at the first match wires the handlers only once, even if DataContext
			// changes later.
			base.DataContextChanged -= OnDataContextChanged;
			_viewModel = monDeviceDashboardViewModel;
			monDeviceDashboardViewModel.Deactivated += ViewModelOnDeactivated;
			_layoutManager = IoC.Get<ILayoutManager>();
			_viewModel.SaveLayoutEvent += delegate
			{
				if (ChecksGridControl.IsVisible)
				{
					_layoutManager.SaveLayout(iid.SP(), ChecksGridControl);
				}
				if (JobsGridControl.IsVisible)
				{
					_layoutManager.SaveLayout(iid.SQ(), JobsGridControl);
				}
			};
			ChecksGridControl.ItemsSourceChanged += delegate
			{
				_layoutManager.TryRestoreLayout(iid.SP(), ChecksGridControl);
			};
			JobsGridControl.ItemsSourceChanged += delegate
			{
				_layoutManager.TryRestoreLayout(iid.SQ(), JobsGridControl);
			};
		}
	}

	private Task ViewModelOnDeactivated(object sender, DeactivationEventArgs e)
	{
		// Unlike the save event, this ignores visibility and saves only the checks grid.
		_layoutManager.SaveLayout(iid.SP(), ChecksGridControl);
		// Unsubscribing here makes this save run once per view.
		_viewModel.Deactivated -= ViewModelOnDeactivated;
		return Task.CompletedTask;
	}
}
