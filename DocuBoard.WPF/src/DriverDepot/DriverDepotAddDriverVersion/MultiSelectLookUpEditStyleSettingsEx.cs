/*
 * Settings for a DevExpress multi-select lookup. The popup stays open on mouse up, selection is
 * taken on mouse up, and OK and Cancel buttons appear in the footer. Each time the popup opens,
 * its embedded grid is set to row navigation without a search panel.
 */
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Internal;
using DevExpress.Xpf.Editors.Popups;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.LookUp;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotAddDriverVersion
{
    public class MultiSelectLookUpEditStyleSettingsEx : MultiSelectLookUpEditStyleSettings
    {
        protected LookUpEdit Editor;

        protected override bool GetClosePopupOnMouseUp(LookUpEditBase editor)
        {
            return false;
        }

        protected override SelectionEventMode GetSelectionEventMode(ISelectorEdit edit)
        {
            return SelectionEventMode.MouseUp;
        }

        public override void ApplyToEdit(BaseEdit editor)
        {
            base.ApplyToEdit(editor);
            // The cast throws for an editor that is not a LookUpEdit; Editor keeps only the latest
            // editor, and OnPopupOpened reads from it.
            Editor = (LookUpEdit)editor;
            Editor.PopupFooterButtons = PopupFooterButtons.OkCancel;
            Editor.PopupOpened += OnPopupOpened;
        }

        private void OnPopupOpened(object sender, RoutedEventArgs e)
        {
            GridControl gridControl = Editor.GetGridControl();
            gridControl.View.NavigationStyle = GridViewNavigationStyle.Row;
            gridControl.View.ShowSearchPanelMode = ShowSearchPanelMode.Never;
        }
    }
}
