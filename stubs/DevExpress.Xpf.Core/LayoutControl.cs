// Stand-in for DevExpress.Xpf.LayoutControl (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): layout control,
// layout groups (plain, group box or tabs) and labelled layout items, with the members DocuBoard uses.

using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.LayoutControl
{
    public enum LayoutGroupView { Group, GroupBox, Tabs }

    public class LayoutGroup : Panel
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(LayoutGroup), new PropertyMetadata(Orientation.Horizontal));
        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register("View", typeof(LayoutGroupView), typeof(LayoutGroup));
        public LayoutGroupView View { get { return (LayoutGroupView)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(LayoutGroup));
        public object Header { get { return (object)GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }
        public static readonly DependencyProperty ShowBorderProperty = DependencyProperty.Register("ShowBorder", typeof(bool), typeof(LayoutGroup), new PropertyMetadata(true));
        public bool ShowBorder { get { return (bool)GetValue(ShowBorderProperty); } set { SetValue(ShowBorderProperty, value); } }
        public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register("Padding", typeof(Thickness), typeof(LayoutGroup));
        public Thickness Padding { get { return (Thickness)GetValue(PaddingProperty); } set { SetValue(PaddingProperty, value); } }
        public static readonly DependencyProperty TemplateProperty = DependencyProperty.Register("Template", typeof(ControlTemplate), typeof(LayoutGroup));
        public ControlTemplate Template { get { return (ControlTemplate)GetValue(TemplateProperty); } set { SetValue(TemplateProperty, value); } }
        public static readonly DependencyProperty SelectedTabIndexProperty = DependencyProperty.Register("SelectedTabIndex", typeof(int), typeof(LayoutGroup));
        public int SelectedTabIndex { get { return (int)GetValue(SelectedTabIndexProperty); } set { SetValue(SelectedTabIndexProperty, value); } }
        public FrameworkElement SelectedTabChild { get { return SelectedTabIndex >= 0 && SelectedTabIndex < Children.Count ? Children[SelectedTabIndex] as FrameworkElement : null; } }
        public void SelectTab(FrameworkElement child)
        {
            var oldChild = SelectedTabChild;
            var index = Children.IndexOf(child);
            if (index < 0 || child == oldChild)
                return;
            SelectedTabIndex = index;
            var handler = SelectedTabChildChanged;
            if (handler != null)
                handler(this, new ValueChangedEventArgs<FrameworkElement>(oldChild, child));
        }
        public void WriteToXML(System.Xml.XmlWriter xml)
        {
            xml.WriteStartElement(GetType().Name);
            if (!string.IsNullOrEmpty(Name))
                xml.WriteAttributeString("ID", Name);
            foreach (UIElement child in Children)
            {
                var group = child as LayoutGroup;
                if (group != null)
                {
                    group.WriteToXML(xml);
                    continue;
                }
                var element = child as FrameworkElement;
                xml.WriteStartElement("Element");
                xml.WriteAttributeString("ID", element == null ? string.Empty : element.Name);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }
        public void ReadFromXML(System.Xml.XmlReader xml)
        {
            var order = new System.Collections.Generic.List<string>();
            while (xml.Read())
                if (xml.NodeType == System.Xml.XmlNodeType.Element && xml.GetAttribute("ID") != null)
                    order.Add(xml.GetAttribute("ID"));
            var children = new System.Collections.Generic.List<UIElement>();
            foreach (UIElement child in Children)
                children.Add(child);
            children.Sort((left, right) => IndexOf(order, left).CompareTo(IndexOf(order, right)));
            Children.Clear();
            foreach (var child in children)
                Children.Add(child);
        }
        private static int IndexOf(System.Collections.Generic.List<string> order, UIElement element)
        {
            var frameworkElement = element as FrameworkElement;
            var index = frameworkElement == null ? -1 : order.IndexOf(frameworkElement.Name);
            return index < 0 ? int.MaxValue : index;
        }
        public event ValueChangedEventHandler<FrameworkElement> SelectedTabChildChanged;
    }

    public class LayoutControl : LayoutGroup, ILayoutControl
    {
        private PanelControllerBase controller;
        public PanelControllerBase Controller { get { return controller ?? (controller = CreateController()); } }
        protected virtual PanelControllerBase CreateController() { return new LayoutControlController(this); }
        public static readonly DependencyProperty IsCustomizationProperty = DependencyProperty.Register("IsCustomization", typeof(bool), typeof(LayoutControl), new PropertyMetadata(false, (d, e) => ((LayoutControl)d).OnIsCustomizationChanged()));
        public bool IsCustomization { get { return (bool)GetValue(IsCustomizationProperty); } set { SetValue(IsCustomizationProperty, value); } }
        protected virtual void OnIsCustomizationChanged() { }
        public System.Collections.ObjectModel.ObservableCollection<FrameworkElement> AvailableItems { get; } = new System.Collections.ObjectModel.ObservableCollection<FrameworkElement>();
        public bool AddRestoredItemsToAvailableItems { get; set; } = true;
    }

    public class LayoutItem : ContentControl
    {
        public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(object), typeof(LayoutItem));
        public object Label { get { return (object)GetValue(LabelProperty); } set { SetValue(LabelProperty, value); } }
        public static readonly DependencyProperty LabelTemplateProperty = DependencyProperty.Register("LabelTemplate", typeof(DataTemplate), typeof(LayoutItem));
        public DataTemplate LabelTemplate { get { return (DataTemplate)GetValue(LabelTemplateProperty); } set { SetValue(LabelTemplateProperty, value); } }
    }

    public interface ILayoutControl
    {
    }

    public class PanelControllerBase
    {
    }

    public class LayoutControlCustomizationController
    {
        public LayoutControlCustomizationController(LayoutControlController controller) { Controller = controller; }
        public LayoutControlController Controller { get; }
        public ILayoutControl ILayoutControl { get { return Controller.ILayoutControl; } }
        protected virtual FrameworkElement CreateNewItem(LayoutControlNewItemInfo itemInfo) { return itemInfo == null ? null : itemInfo.Data as FrameworkElement; }
    }

    public class LayoutControlController : PanelControllerBase
    {
        public LayoutControlController(ILayoutControl control) { ILayoutControl = control; CustomizationController = CreateCustomizationController(); }
        public ILayoutControl ILayoutControl { get; }
        public LayoutControlCustomizationController CustomizationController { get; }
        protected virtual LayoutControlCustomizationController CreateCustomizationController() { return new LayoutControlCustomizationController(this); }
    }

    public class LayoutControlNewItemInfo
    {
        public LayoutControlNewItemInfo(string label, object data) { Label = label; Data = data; }
        public string Label { get; }
        public object Data { get; }
    }
}
