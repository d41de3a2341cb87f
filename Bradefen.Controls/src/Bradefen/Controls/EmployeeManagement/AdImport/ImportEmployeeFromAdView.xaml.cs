/*
 * Code-behind for a user control that builds its XAML content on construction and exposes that
 * content's ribbon to outside code.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;

namespace Bradefen.Controls.EmployeeManagement.AdImport
{
	/// <summary>
	/// Interaction logic for ImportEmployeeFromAdView.xaml
	/// </summary>
	public partial class ImportEmployeeFromAdView : UserControl
	{
		public RibbonControl Ribbon => RibbonControl;

		public ImportEmployeeFromAdView()
		{
			this.InitializeComponent();
		}
	}
}
