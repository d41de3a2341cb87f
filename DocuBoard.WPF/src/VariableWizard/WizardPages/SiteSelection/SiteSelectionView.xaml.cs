/*
 * Code-behind that only loads the site selection control's XAML markup in its constructor.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.SiteSelection
{
	/// <summary>
	/// Interaktionslogik für SiteSelectionView.xaml
	/// </summary>
	public partial class SiteSelectionView : UserControl
	{
		public SiteSelectionView()
		{
			InitializeComponent();
		}
	}
}
