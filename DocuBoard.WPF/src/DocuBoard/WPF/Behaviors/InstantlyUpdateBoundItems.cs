/*
 * Pushes each grid cell edit into the bound item while the value is still being typed. Every
 * CellValueChanging event posts the active editor's value, so the bound data changes without
 * leaving the cell.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Behaviors
{
    public class InstantlyUpdateBoundItems : Behavior<GridViewBase>
    {
        protected override void OnAttached() => AssociatedObject.CellValueChanging += AssociatedObjectOnCellValueChanging;

        protected override void OnDetaching() => AssociatedObject.CellValueChanging -= AssociatedObjectOnCellValueChanging;

        private void AssociatedObjectOnCellValueChanging(
            object sender,
            CellValueChangedEventArgs cellValueChangedEventArgs)
            => AssociatedObject.PostEditor();
    }
}
