/*
 * Replaces the editor's built-in button with two buttons: a clear button that empties the
 * selection and a separate default button. Each change of the edit value shows the clear button
 * only while a value is set. Handlers added when the behavior attaches are removed when it
 * detaches.
 */
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Mvvm.UI.Interactivity;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement
{
	public class ComboBoxEditBehavior : Behavior<ComboBoxEdit>
	{
		private ButtonInfo deleteInfo;

		protected override void OnAttached()
		{
			base.OnAttached();
			ConfigEditor();
			AddButtons();
			// EditValueChanged only reports later changes, so the clear button's starting
			// visibility is set here from the value the editor already holds.
			UpdateButtonsVisibility(AssociatedObject.EditValue == null);
		}
		
		void ConfigEditor()
		{
			AssociatedObject.AllowDefaultButton = false;
			AssociatedObject.EditValueChanged += AssociatedObject_EditValueChanged;
		}

		void AssociatedObject_EditValueChanged(object sender, EditValueChangedEventArgs e)
		{
			UpdateButtonsVisibility(AssociatedObject.EditValue == null);
		}

		void AddButtons()
		{
			deleteInfo = new ButtonInfo() { GlyphKind = GlyphKind.Cancel };
			deleteInfo.Click += DeleteInfo_Click;
			AssociatedObject.Buttons.Add(deleteInfo);

			ButtonInfo buttonInfo = new ButtonInfo() { IsDefaultButton = true, GlyphKind = GlyphKind.Left };
			AssociatedObject.Buttons.Add(buttonInfo);
		}

		void UpdateButtonsVisibility(bool value)
		{
			deleteInfo.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
		}

		void DeleteInfo_Click(object sender, RoutedEventArgs e)
		{
			AssociatedObject.EditValue = null;
			// Marking the click handled stops the click from being routed any further after the
			// value is cleared.
			e.Handled = true;
		}

		protected override void OnDetaching()
		{
			AssociatedObject.EditValueChanged -= AssociatedObject_EditValueChanged;
			deleteInfo.Click -= DeleteInfo_Click;
			base.OnDetaching();
		}
		
	}
}
