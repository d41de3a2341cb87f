// Stand-in for DevExpress.Xpf.Editors.Flyout (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the flyout control.

using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors.Flyout
{
    public class FlyoutControl : ContentControl
    {
        public static readonly DependencyProperty PlacementTargetProperty = DependencyProperty.Register("PlacementTarget", typeof(UIElement), typeof(FlyoutControl));
        public UIElement PlacementTarget { get { return (UIElement)GetValue(PlacementTargetProperty); } set { SetValue(PlacementTargetProperty, value); } }
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(FlyoutControl));
        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
    }
}
