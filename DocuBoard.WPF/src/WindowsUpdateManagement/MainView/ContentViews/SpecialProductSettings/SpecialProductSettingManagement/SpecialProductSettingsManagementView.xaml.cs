/*
 * Code-behind for the special product settings management control; its constructor only loads the
 * layout declared in the matching XAML through InitializeComponent.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement
{
	/// <summary>
	/// Interaction logic for SpecialProductSettingsManagementView.xaml
	/// </summary>
	public partial class SpecialProductSettingsManagementView : UserControl
	{
		public SpecialProductSettingsManagementView()
		{
			InitializeComponent();
		}
	}
}
