// Stand-in for DevExpress.Xpf.WindowsUI.Internal (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the theme resource key
// that XAML looks styles up by.

using System.Reflection;
using System.Windows;

namespace DevExpress.Xpf.WindowsUI.Internal
{
    public class WindowsUIThemeResourceKey : ResourceKey
    {
        public string ResourceKey { get; set; }
        public override Assembly Assembly { get { return typeof(WindowsUIThemeResourceKey).Assembly; } }
        public override bool Equals(object obj)
        {
            var other = obj as WindowsUIThemeResourceKey;
            return other != null && other.ResourceKey == ResourceKey;
        }
        public override int GetHashCode() { return ResourceKey == null ? 0 : ResourceKey.GetHashCode(); }
        public override string ToString() { return "WindowsUIThemeResourceKey." + ResourceKey; }
    }
}
