/*
 * Code-behind that only loads the status page's XAML markup when constructed.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Status
{
	/// <summary>
	///     Interaktionslogik für StatusView.xaml
	/// </summary>
	public partial class StatusView : UserControl
	{
		public StatusView()
		{
			InitializeComponent();
		}
	}
}
