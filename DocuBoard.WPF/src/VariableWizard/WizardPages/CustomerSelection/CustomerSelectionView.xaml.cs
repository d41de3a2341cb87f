/*
 * Code-behind for the customer search page. It focuses the search box once a data context arrives,
 * runs the view model's search on Return when searching is allowed, and moves to the next page on
 * a grid double-click.
 */
#region Using Directives

using DocuBoard.WPF.Controls;
using DevExpress.Xpf.Grid;
using Microsoft.VisualStudio.Threading;
using System.Windows;
using System.Windows.Input;

#endregion

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.CustomerSelection
{
	/// <summary>
	///     Interaction logic for CustomerSelectionView.xaml
	/// </summary>
	public partial class CustomerSelectionView
	{
		public CustomerSelectionView()
		{
			InitializeComponent();

			DataContextChanged += OnDataContextChanged;
		}

		//--------------
		#region Properties

		public CustomerSelectionViewModel? ViewModel => DataContext as CustomerSelectionViewModel;

		#endregion

		private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
		{
			SearchTextEdit.Focus();
			// The handler detaches itself, so focus is set only for the first data context.
			DataContextChanged -= OnDataContextChanged;
		}

		private void SearchBox_KeyDown(object sender, KeyEventArgs e)
		{
			// The search is started with Forget, so the key handler returns without waiting for
			// the results.
			if (e.Key == Key.Return)
				if (ViewModel!.CanSearch)
					ViewModel!.Search().Forget();
		}

		private void TableView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			ViewModel!.RequestNextPage();
		}
	}
}
