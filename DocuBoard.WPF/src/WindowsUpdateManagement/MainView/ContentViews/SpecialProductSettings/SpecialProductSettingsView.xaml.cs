/*
 * Code-behind that saves and restores the grid's column layout under one fixed layout key. Once
 * its data context becomes a SpecialProductSettingsViewModel, it restores the layout each time the
 * grid's items source changes. It saves the layout when that view model is deactivated.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Layout;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings
{
	public partial class SpecialProductSettingsView : UserControl
	{
		private SpecialProductSettingsViewModel _viewModel;
		private ILayoutManager _layoutManager;
		public SpecialProductSettingsView()
		{
			DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);
			InitializeComponent();
			_layoutManager = IoC.Get<ILayoutManager>();
		}
		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Any other data context, including null, is ignored, and the previous view model
			// reference is kept.
			if (!(DataContext is SpecialProductSettingsViewModel specialProductSettingsViewModel))
			{
				return;
			}
			_viewModel = specialProductSettingsViewModel;
			GridControl.ItemsSourceChanged += delegate
			{
				_layoutManager.TryRestoreLayout(TaldaLia.BradefenLayouts.SLICENSESVIEW, GridControl);
			};
			_viewModel.Deactivated += delegate
			{
				_layoutManager.SaveLayout(TaldaLia.BradefenLayouts.SLICENSESVIEW, GridControl);
				return Task.CompletedTask;
			};
		}
	}
}
