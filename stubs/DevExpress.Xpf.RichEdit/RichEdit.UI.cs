// Stand-in for DevExpress.Xpf.RichEdit.UI (DevExpress WPF v22.1, assembly DevExpress.Xpf.RichEdit.v22.1): the style gallery bar item.

using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.RichEdit.UI
{
    public class GalleryStyleItem : BarItem
    {
    }
}
