/*
 * Builds the work item edit view from its XAML, then focuses the caption editor, which exists only
 * afterwards.
 */
using DevExpress.Xpf.Editors;
using System.Windows.Controls;

namespace Bradefen.Controls.MyDay.WorkItems {
	/// <summary>
	/// Interaction logic for EditMyDayWorkItemView.xaml
	/// </summary>
	public partial class EditMyDayWorkItemView : UserControl {

		public EditMyDayWorkItemView() {
			InitializeComponent();

			CaptionTextEdit.Focus();
		}
	}
}
