// Stand-in for DevExpress.Xpf.Bars (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): bar manager, bars, bar items
// and their links, popup menus, with the members DocuBoard uses.

using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Bars
{
    public enum RibbonItemStyles { Default, Large, SmallWithText, SmallWithoutText, All }
    public enum BarContainerType { None, Top, Left, Right, Bottom, Floating }

    public abstract class BarItem : FrameworkContentElement, IBarItem, IBarManagerControllerAction
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(BarItem));
        public object Content { get { return (object)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(BarItem));
        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(BarItem));
        public object CommandParameter { get { return (object)GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }
        public static readonly DependencyProperty CommandTargetProperty = DependencyProperty.Register("CommandTarget", typeof(IInputElement), typeof(BarItem));
        public IInputElement CommandTarget { get { return (IInputElement)GetValue(CommandTargetProperty); } set { SetValue(CommandTargetProperty, value); } }
        public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register("Glyph", typeof(ImageSource), typeof(BarItem));
        public ImageSource Glyph { get { return (ImageSource)GetValue(GlyphProperty); } set { SetValue(GlyphProperty, value); } }
        public static readonly DependencyProperty LargeGlyphProperty = DependencyProperty.Register("LargeGlyph", typeof(ImageSource), typeof(BarItem));
        public ImageSource LargeGlyph { get { return (ImageSource)GetValue(LargeGlyphProperty); } set { SetValue(LargeGlyphProperty, value); } }
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible", typeof(bool), typeof(BarItem), new PropertyMetadata(true));
        public bool IsVisible { get { return (bool)GetValue(IsVisibleProperty); } set { SetValue(IsVisibleProperty, value); } }
        public static readonly DependencyProperty RibbonStyleProperty = DependencyProperty.Register("RibbonStyle", typeof(RibbonItemStyles), typeof(BarItem));
        public RibbonItemStyles RibbonStyle { get { return (RibbonItemStyles)GetValue(RibbonStyleProperty); } set { SetValue(RibbonStyleProperty, value); } }
        public event ItemClickEventHandler ItemClick;
    }

    public class BarItemCollection : ObservableCollection<BarItem>
    {
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarCheckItem : BarItem
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(BarCheckItem), new PropertyMetadata(false));
        public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }
    }

    public class BarEditItem : BarItem
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BarEditItem));
        public object EditValue { get { return (object)GetValue(EditValueProperty); } set { SetValue(EditValueProperty, value); } }
        public static readonly DependencyProperty EditSettingsProperty = DependencyProperty.Register("EditSettings", typeof(BaseEditSettings), typeof(BarEditItem));
        public BaseEditSettings EditSettings { get { return (BaseEditSettings)GetValue(EditSettingsProperty); } set { SetValue(EditSettingsProperty, value); } }
        public static readonly DependencyProperty EditWidthProperty = DependencyProperty.Register("EditWidth", typeof(double), typeof(BarEditItem), new PropertyMetadata(double.NaN));
        public double EditWidth { get { return (double)GetValue(EditWidthProperty); } set { SetValue(EditWidthProperty, value); } }
    }

    public class BarSplitButtonItem : BarButtonItem
    {
        public static readonly DependencyProperty ActAsDropDownProperty = DependencyProperty.Register("ActAsDropDown", typeof(bool), typeof(BarSplitButtonItem));
        public bool ActAsDropDown { get { return (bool)GetValue(ActAsDropDownProperty); } set { SetValue(ActAsDropDownProperty, value); } }
        public static readonly DependencyProperty PopupControlProperty = DependencyProperty.Register("PopupControl", typeof(object), typeof(BarSplitButtonItem));
        public object PopupControl { get { return (object)GetValue(PopupControlProperty); } set { SetValue(PopupControlProperty, value); } }
    }

    [ContentProperty("Items")]
    public class BarSubItem : BarItem
    {
        public BarSubItem() { Items = new ObservableCollection<object>(); }
        public ObservableCollection<object> Items { get; }
    }

    public class BarItemSeparator : BarItem
    {
    }

    public abstract class BarItemLinkBase : FrameworkContentElement
    {
    }

    public class BarItemLink : BarItemLinkBase
    {
        public static readonly DependencyProperty BarItemNameProperty = DependencyProperty.Register("BarItemName", typeof(string), typeof(BarItemLink));
        public string BarItemName { get { return (string)GetValue(BarItemNameProperty); } set { SetValue(BarItemNameProperty, value); } }
        public BarItem Item { get; set; }
        public object ActualContent { get { return Item == null ? null : Item.Content; } }
        public FrameworkElement LinkControl { get; set; }
    }

    public class BarButtonItemLink : BarItemLink
    {
    }

    public class BarCheckItemLink : BarItemLink
    {
    }

    public class BarEditItemLink : BarItemLink
    {
    }

    public class BarSplitButtonItemLink : BarItemLink
    {
    }

    public class BarSubItemLink : BarItemLink
    {
    }

    [ContentProperty("Items")]
    public class Bar : FrameworkContentElement
    {
        public Bar() { Items = new ObservableCollection<object>(); }
        public ObservableCollection<object> Items { get; }
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(Bar));
        public string Caption { get { return (string)GetValue(CaptionProperty); } set { SetValue(CaptionProperty, value); } }
        public static readonly DependencyProperty UseWholeRowProperty = DependencyProperty.Register("UseWholeRow", typeof(bool), typeof(Bar));
        public bool UseWholeRow { get { return (bool)GetValue(UseWholeRowProperty); } set { SetValue(UseWholeRowProperty, value); } }
        public static readonly DependencyProperty DockInfoProperty = DependencyProperty.Register("DockInfo", typeof(BarDockInfo), typeof(Bar));
        public BarDockInfo DockInfo { get { return (BarDockInfo)GetValue(DockInfoProperty); } set { SetValue(DockInfoProperty, value); } }
    }

    public class BarCollection : ObservableCollection<Bar>
    {
    }

    public class BarDockInfo : DependencyObject
    {
        public static readonly DependencyProperty ContainerTypeProperty = DependencyProperty.Register("ContainerType", typeof(BarContainerType), typeof(BarDockInfo));
        public BarContainerType ContainerType { get { return (BarContainerType)GetValue(ContainerTypeProperty); } set { SetValue(ContainerTypeProperty, value); } }
    }

    public class BarManager : ContentControl
    {
        public BarManager() { Items = new BarItemCollection(); Bars = new BarCollection(); }
        public BarItemCollection Items { get; }
        public BarCollection Bars { get; }
        public static readonly DependencyProperty DXContextMenuProperty = DependencyProperty.RegisterAttached("DXContextMenu", typeof(object), typeof(BarManager));
        public static object GetDXContextMenu(DependencyObject element) { return (object)element.GetValue(DXContextMenuProperty); }
        public static void SetDXContextMenu(DependencyObject element, object value) { element.SetValue(DXContextMenuProperty, value); }
    }

    [ContentProperty("Items")]
    public class PopupMenu : FrameworkContentElement
    {
        public PopupMenu() { Items = new ObservableCollection<object>(); ItemLinks = new ObservableCollection<BarItemLinkBase>(); }
        public ObservableCollection<object> Items { get; }
        public ObservableCollection<BarItemLinkBase> ItemLinks { get; }
    }

    public class PopupControlContainer : ContentControl
    {
    }

    public class ToolBarControl : ItemsControl
    {
        public static readonly DependencyProperty AllowCustomizationMenuProperty = DependencyProperty.Register("AllowCustomizationMenu", typeof(bool), typeof(ToolBarControl), new PropertyMetadata(true));
        public bool AllowCustomizationMenu { get { return (bool)GetValue(AllowCustomizationMenuProperty); } set { SetValue(AllowCustomizationMenuProperty, value); } }
        public static readonly DependencyProperty ShowDragWidgetProperty = DependencyProperty.Register("ShowDragWidget", typeof(bool), typeof(ToolBarControl), new PropertyMetadata(true));
        public bool ShowDragWidget { get { return (bool)GetValue(ShowDragWidgetProperty); } set { SetValue(ShowDragWidgetProperty, value); } }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : RoutedEventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public interface IBarManagerControllerAction
    {
    }

    public class RemoveAction : IBarManagerControllerAction
    {
        public string ElementName { get; set; }
    }

    public class InsertAction : IBarManagerControllerAction
    {
        public IBarItem Element { get; set; }
        public int Index { get; set; }
        public string ContainerName { get; set; }
    }

    public interface IBarItem
    {
    }
}
