/*
 * Code-behind for the rating wizard container view; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.RatingWizard
{
	public partial class RatingWizardView : UserControl
	{
		public RatingWizardView()
		{
			InitializeComponent();
		}
	}
}
