// Stand-in for DevExpress.Xpf.Editors.Helpers (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): modifier-key checks.
using System.Windows.Input;

namespace DevExpress.Xpf.Editors.Helpers
{
    public static class ModifierKeysHelper
    {
        public static bool IsCtrlPressed(ModifierKeys modifiers) => (modifiers & ModifierKeys.Control) != 0;
    }
}
