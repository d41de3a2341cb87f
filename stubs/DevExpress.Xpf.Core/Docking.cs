// Stand-in for DevExpress.Xpf.Docking (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): dock layout manager,
// layout groups and panels, with the members DocuBoard uses.

using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.Layout.Core;

namespace DevExpress.Xpf.Docking
{
    public abstract class BaseLayoutItem : ContentControl
    {
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(object), typeof(BaseLayoutItem));
        public object Caption { get { return (object)GetValue(CaptionProperty); } set { SetValue(CaptionProperty, value); } }
        public static readonly DependencyProperty AllowCloseProperty = DependencyProperty.Register("AllowClose", typeof(bool), typeof(BaseLayoutItem), new PropertyMetadata(true));
        public bool AllowClose { get { return (bool)GetValue(AllowCloseProperty); } set { SetValue(AllowCloseProperty, value); } }
        public static readonly DependencyProperty ShowCloseButtonProperty = DependencyProperty.Register("ShowCloseButton", typeof(bool), typeof(BaseLayoutItem), new PropertyMetadata(true));
        public bool ShowCloseButton { get { return (bool)GetValue(ShowCloseButtonProperty); } set { SetValue(ShowCloseButtonProperty, value); } }
    }

    public class LayoutPanel : BaseLayoutItem
    {
    }

    [ContentProperty("Items")]
    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup() { Items = new ObservableCollection<BaseLayoutItem>(); }
        public ObservableCollection<BaseLayoutItem> Items { get; }
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(LayoutGroup));
        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
    }

    public class DocumentGroup : LayoutGroup
    {
    }

    [ContentProperty("LayoutRoot")]
    public class DockLayoutManager : Control
    {
        public DockLayoutManager() { DockController = new DockController(this); }
        public static readonly DependencyProperty LayoutRootProperty = DependencyProperty.Register("LayoutRoot", typeof(LayoutGroup), typeof(DockLayoutManager));
        public LayoutGroup LayoutRoot { get { return (LayoutGroup)GetValue(LayoutRootProperty); } set { SetValue(LayoutRootProperty, value); } }
        public DockController DockController { get; }
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(DockLayoutManager));
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
    }

    public interface IMVVMDockingProperties
    {
        string TargetName { get; set; }
    }

    public class DockController
    {
        public DockController(DockLayoutManager container) { Container = container; }
        public DockLayoutManager Container { get; }
        public bool Dock(BaseLayoutItem item, BaseLayoutItem target, DockType type)
        {
            var group = target as LayoutGroup;
            if (item == null || group == null || type == DockType.None)
                return false;
            RemoveFromGroups(Container.LayoutRoot, item);
            if (type == DockType.Left || type == DockType.Top)
                group.Items.Insert(0, item);
            else
                group.Items.Add(item);
            return true;
        }
        public bool Hide(BaseLayoutItem item, Dock dock)
        {
            if (item == null)
                return false;
            item.Visibility = Visibility.Collapsed;
            return true;
        }
        private static void RemoveFromGroups(LayoutGroup group, BaseLayoutItem item)
        {
            if (group == null)
                return;
            group.Items.Remove(item);
            foreach (var child in group.Items)
                RemoveFromGroups(child as LayoutGroup, item);
        }
    }
}
