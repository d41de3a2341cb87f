// Stand-in for DevExpress.Xpf.Layout.Core (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): dock positions.

namespace DevExpress.Xpf.Layout.Core
{
    public enum DockType { None, Left, Right, Top, Bottom, Fill }
}
