// Stand-in for DevExpress.Xpf.Navigation (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the tile bar.

using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Navigation
{
    public class TileBar : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(TileBar));
        public object SelectedItem { get { return (object)GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
    }

    public class TileBarItem : ContentControl
    {
    }
}
