/*
 * Pushes each TreeListView cell edit into the bound node's item while the value is still being
 * typed. Every CellValueChanging event posts the active editor's value, instead of waiting for the
 * editor to close.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;

namespace DocuBoard.WPF.Behaviors
{
    public class InstantlyUpdateBoundItemsTreeListView : Behavior<TreeListView>
    {
        protected override void OnAttached() => AssociatedObject.CellValueChanging += AssociatedObjectOnCellValueChanging;

        protected override void OnDetaching() => AssociatedObject.CellValueChanging -= AssociatedObjectOnCellValueChanging;

        private void AssociatedObjectOnCellValueChanging(
            object sender,
            TreeListCellValueChangedEventArgs treeListCellValueChangedEventArgs)
            => AssociatedObject.PostEditor();
    }
}
