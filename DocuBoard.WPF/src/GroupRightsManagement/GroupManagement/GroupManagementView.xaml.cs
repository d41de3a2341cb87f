/*
 * Code-behind for a view that hands its own ribbon through IHaveRibbonToMerge so a host view can
 * merge it.
 */
namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement
{
	/// <summary>
	/// Interaktionslogik für GroupManagementView.xaml
	/// </summary>
	public partial class GroupManagementView : Zenvirix.DevExpressControls.Interfaces.IHaveRibbonToMerge
	{
		public GroupManagementView()
		{
			InitializeComponent();
		}

		public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => MyRibbonControl;
	}
}
