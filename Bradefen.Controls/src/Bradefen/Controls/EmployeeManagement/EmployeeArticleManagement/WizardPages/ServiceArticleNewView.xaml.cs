/*
 * Code-behind for a wizard page that loads its XAML content on construction; its grid
 * cell-changing handler has an empty body, so cell edits run no code here.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement.WizardPages
{
	/// <summary>
	/// Interaction logic for ServiceArticleNewView.xaml
	/// </summary>
	public partial class ServiceArticleNewView : UserControl
	{
		public ServiceArticleNewView()
		{
			this.InitializeComponent();
		}

		private void ServiceArticleNewTableView_CellValueChanging(object sender, CellValueChangedEventArgs cellValueChangedEventArgs)
		{
		}
	}
}
