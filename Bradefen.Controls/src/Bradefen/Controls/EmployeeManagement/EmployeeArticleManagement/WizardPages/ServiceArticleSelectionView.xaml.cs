/*
 * Code-behind for a wizard page grid where checking one service article as default unchecks the
 * rest. The handler reads the shared state through the view model in DataContext and clears
 * IsDefault on each assignment article whose ArticleI3D differs from the edited row's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement.WizardPages
{
	/// <summary>
	/// Interaction logic for ServiceArticleSelectionView.xaml
	/// </summary>
	public partial class ServiceArticleSelectionView : UserControl
	{
		/// <summary>
		/// Null when DataContext is not this view model type, because of the as cast.
		/// </summary>
		private ServiceArticleSelectionViewModel ServiceArticleSelectionViewModel => this.DataContext as ServiceArticleSelectionViewModel;

		public ServiceArticleSelectionView()
		{
			this.InitializeComponent();
		}

		private void ServiceArticleSelectionTableView_CellValueChanging(object sender, CellValueChangedEventArgs cellValueChangedEventArgs)
		{
			// Only setting the IsDefault column to true goes on; unchecking or editing other
			// columns changes nothing else.
			if (!IsDefaultGridColumn.Equals(cellValueChangedEventArgs.Column) || cellValueChangedEventArgs.Value.Equals(false))
			{
				return;
			}

			// Rows are compared by ArticleI3D, so rows sharing the edited row's id are left as
			// they are.
			IEnumerable<ServiceArticleViewModel> serviceArticleViewModels = ServiceArticleSelectionViewModel
				.SharedState
				.AssignmentServiceArticles
				.Where(serviceArticleViewModel => serviceArticleViewModel.ArticleI3D != ((ServiceArticleViewModel)cellValueChangedEventArgs.Row).ArticleI3D);

			foreach (ServiceArticleViewModel serviceArticleViewModel in serviceArticleViewModels)
			{
				serviceArticleViewModel.IsDefault = false;
			}
		}
	}
}
