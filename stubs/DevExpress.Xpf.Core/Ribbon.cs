// Stand-in for DevExpress.Xpf.Ribbon (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): ribbon control, page categories,
// pages, page groups, ribbon window and status bar, with the members DocuBoard uses.

using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Ribbon
{
    public enum RibbonStyle { Office2007, Office2010, TabletOffice, OfficeSlim, Office2019 }
    public enum RibbonQuickAccessToolbarShowMode { Default, ShowAbove, ShowBelow, Hide }

    [ContentProperty("Categories")]
    public class RibbonControl : Control
    {
        public RibbonControl() { Categories = new RibbonPageCategoryCollection(); }
        public RibbonPageCategoryCollection Categories { get; }
        public static readonly DependencyProperty ShowApplicationButtonProperty = DependencyProperty.Register("ShowApplicationButton", typeof(bool), typeof(RibbonControl), new PropertyMetadata(true));
        public bool ShowApplicationButton { get { return (bool)GetValue(ShowApplicationButtonProperty); } set { SetValue(ShowApplicationButtonProperty, value); } }
        public static readonly DependencyProperty ToolbarShowModeProperty = DependencyProperty.Register("ToolbarShowMode", typeof(RibbonQuickAccessToolbarShowMode), typeof(RibbonControl));
        public RibbonQuickAccessToolbarShowMode ToolbarShowMode { get { return (RibbonQuickAccessToolbarShowMode)GetValue(ToolbarShowModeProperty); } set { SetValue(ToolbarShowModeProperty, value); } }
        public static readonly DependencyProperty RibbonStyleProperty = DependencyProperty.Register("RibbonStyle", typeof(RibbonStyle), typeof(RibbonControl));
        public RibbonStyle RibbonStyle { get { return (RibbonStyle)GetValue(RibbonStyleProperty); } set { SetValue(RibbonStyleProperty, value); } }
        public static readonly DependencyProperty IsMinimizedProperty = DependencyProperty.Register("IsMinimized", typeof(bool), typeof(RibbonControl));
        public bool IsMinimized { get { return (bool)GetValue(IsMinimizedProperty); } set { SetValue(IsMinimizedProperty, value); } }
        private readonly System.Collections.Generic.List<RibbonControl> mergedRibbons = new System.Collections.Generic.List<RibbonControl>();
        public System.Collections.Generic.IEnumerable<RibbonPageCategoryBase> ActualCategories
        {
            get
            {
                foreach (var category in Categories)
                    yield return category;
                foreach (var ribbon in mergedRibbons)
                    foreach (var category in ribbon.ActualCategories)
                        yield return category;
            }
        }
        public void Merge(RibbonControl ribbon)
        {
            if (ribbon != null && ribbon != this && !mergedRibbons.Contains(ribbon))
                mergedRibbons.Add(ribbon);
        }
        public void UnMerge(RibbonControl ribbon) { mergedRibbons.Remove(ribbon); }
        public void UnMerge() { mergedRibbons.Clear(); }
        public event RibbonPropertyChangedEventHandler SelectedPageChanged;
    }

    public class RibbonPageCategoryCollection : ObservableCollection<RibbonPageCategoryBase>
    {
    }

    [ContentProperty("Pages")]
    public abstract class RibbonPageCategoryBase : FrameworkContentElement
    {
        protected RibbonPageCategoryBase() { Pages = new RibbonPageCollection(); }
        public RibbonPageCollection Pages { get; }
        public System.Collections.Generic.IEnumerable<RibbonPage> ActualPages { get { return Pages; } }
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(RibbonPageCategoryBase));
        public string Caption { get { return (string)GetValue(CaptionProperty); } set { SetValue(CaptionProperty, value); } }
    }

    public class RibbonDefaultPageCategory : RibbonPageCategoryBase
    {
    }

    public class RibbonPageCollection : ObservableCollection<RibbonPage>
    {
    }

    [ContentProperty("Groups")]
    public class RibbonPage : FrameworkContentElement
    {
        public RibbonPage() { Groups = new RibbonPageGroupCollection(); }
        public RibbonPageGroupCollection Groups { get; }
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(object), typeof(RibbonPage));
        public object Caption { get { return GetValue(CaptionProperty); } set { SetValue(CaptionProperty, value); } }
        public static readonly DependencyProperty CaptionTemplateProperty = DependencyProperty.Register("CaptionTemplate", typeof(DataTemplate), typeof(RibbonPage));
        public DataTemplate CaptionTemplate { get { return (DataTemplate)GetValue(CaptionTemplateProperty); } set { SetValue(CaptionTemplateProperty, value); } }
        public System.Collections.Generic.IEnumerable<RibbonPageGroup> ActualGroups { get { return Groups; } }
    }

    public class RibbonPageGroupCollection : ObservableCollection<RibbonPageGroup>
    {
    }

    [ContentProperty("Items")]
    public class RibbonPageGroup : FrameworkContentElement
    {
        public RibbonPageGroup() { Items = new ObservableCollection<object>(); }
        public ObservableCollection<object> Items { get; }
        public System.Collections.Generic.IEnumerable<BarItemLinkBase> ItemLinks { get { return System.Linq.Enumerable.OfType<BarItemLinkBase>(Items); } }
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(RibbonPageGroup));
        public string Caption { get { return (string)GetValue(CaptionProperty); } set { SetValue(CaptionProperty, value); } }
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible", typeof(bool), typeof(RibbonPageGroup), new PropertyMetadata(true));
        public bool IsVisible { get { return (bool)GetValue(IsVisibleProperty); } set { SetValue(IsVisibleProperty, value); } }
    }

    [ContentProperty("ItemLinks")]
    public class BarButtonGroup : BarItem
    {
        public BarButtonGroup() { ItemLinks = new ObservableCollection<BarItemLinkBase>(); }
        public ObservableCollection<BarItemLinkBase> ItemLinks { get; }
    }

    public class BarButtonGroupLink : BarItemLink
    {
    }

    public class DXRibbonWindow : DevExpress.Xpf.Core.DXWindow
    {
    }

    public class RibbonStatusBarControl : Control
    {
        public RibbonStatusBarControl() { LeftItems = new ObservableCollection<object>(); }
        public ObservableCollection<object> LeftItems { get; }
    }

    public delegate void RibbonPropertyChangedEventHandler(object sender, RibbonPropertyChangedEventArgs e);

    public class RibbonPropertyChangedEventArgs : RoutedEventArgs
    {
        public RibbonPropertyChangedEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; }
    }
}
