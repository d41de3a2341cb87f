/*
 * Code-behind for the root folder picker view; it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.UI
{
	public partial class ChooseRootFolderView : UserControl
	{
		public ChooseRootFolderView() => InitializeComponent();
	}
}
