// Stand-in for DevExpress.Xpf.Office.UI (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the colour split button bar item.

using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Office.UI
{
    public class BarSplitButtonColorEditItem : BarSplitButtonItem
    {
    }
}
