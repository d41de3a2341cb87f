// Stand-in for DevExpress.Xpf.Editors.Internal (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): selector editor contract.

namespace DevExpress.Xpf.Editors.Internal
{
    public enum SelectionEventMode { MouseDown, MouseUp }

    public interface ISelectorEdit
    {
    }
}
