using Caliburn.Micro;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF
{
    /// <summary>
    /// Teaches Caliburn's name conventions the DevExpress controls: a named editor binds its
    /// EditValue, a named grid its ItemsSource and a named bar button runs the method of its name.
    /// </summary>
    public static class DXConventions
    {
        public static void Install()
        {
            ConventionManager.AddElementConvention<BaseEdit>(BaseEdit.EditValueProperty, "EditValue", "EditValueChanged");
            ConventionManager.AddElementConvention<GridControl>(DataControlBase.ItemsSourceProperty, "SelectedItem", "SelectedItemChanged");
            ConventionManager.AddElementConvention<BarButtonItem>(BarItem.ContentProperty, "DataContext", "ItemClick");
        }
    }
}
