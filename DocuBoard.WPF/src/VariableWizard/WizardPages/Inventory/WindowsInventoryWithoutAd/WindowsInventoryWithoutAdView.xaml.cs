/*
 * Code-behind for a user control whose only work is loading its XAML markup through
 * InitializeComponent when it is constructed.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.WindowsInventoryWithoutAd
{
	/// <summary>
	///     Interaction logic for WindowsInventoryWithoutAdView.xaml
	/// </summary>
	public partial class WindowsInventoryWithoutAdView : UserControl
	{
		public WindowsInventoryWithoutAdView()
		{
			InitializeComponent();
		}
	}
}
