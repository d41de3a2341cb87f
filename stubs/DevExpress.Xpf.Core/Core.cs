// Stand-in for DevExpress.Xpf.Core (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): windows, buttons and images
// of the DevExpress WPF suite, as plain WPF controls with the members DocuBoard uses.

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DevExpress.Xpf.Core
{
    public enum BorderEffect { Default, None }

    public class DXWindow : Window
    {
        public static readonly DependencyProperty BorderEffectProperty = DependencyProperty.Register("BorderEffect", typeof(BorderEffect), typeof(DXWindow));
        public BorderEffect BorderEffect { get { return (BorderEffect)GetValue(BorderEffectProperty); } set { SetValue(BorderEffectProperty, value); } }
        public static readonly DependencyProperty BorderEffectActiveColorProperty = DependencyProperty.Register("BorderEffectActiveColor", typeof(Brush), typeof(DXWindow));
        public Brush BorderEffectActiveColor { get { return (Brush)GetValue(BorderEffectActiveColorProperty); } set { SetValue(BorderEffectActiveColorProperty, value); } }
        public static readonly DependencyProperty BorderEffectInactiveColorProperty = DependencyProperty.Register("BorderEffectInactiveColor", typeof(Brush), typeof(DXWindow));
        public Brush BorderEffectInactiveColor { get { return (Brush)GetValue(BorderEffectInactiveColorProperty); } set { SetValue(BorderEffectInactiveColorProperty, value); } }
        public FrameworkElement GetElementByName(string name)
        {
            var element = FindName(name) as FrameworkElement;
            if (element == null && Template != null)
                element = Template.FindName(name, this) as FrameworkElement;
            return element;
        }
    }

    public class ThemedWindow : Window
    {
    }

    public class SimpleButton : Button
    {
    }

    public class GroupBox : HeaderedContentControl
    {
    }

    public class WaitIndicator : ContentControl
    {
    }

    public class DXImage : Image
    {
    }

    [MarkupExtensionReturnType(typeof(ImageSource))]
    public class DXImageExtension : MarkupExtension
    {
        public DXImageExtension() { }
        public DXImageExtension(string image) { Image = image; }
        [ConstructorArgument("image")]
        public string Image { get; set; }
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(Image))
                return null;
            return new BitmapImage(new Uri("pack://application:,,,/DevExpress.Images.v22.1;component/" + Image.TrimStart('/'), UriKind.Absolute));
        }
    }

    public class DXTabControl : ItemsControl
    {
        public event TabControlTabHidingEventHandler TabHiding;
    }

    public delegate void TabControlTabHidingEventHandler(object sender, TabControlTabHidingEventArgs e);

    public class TabControlTabHidingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public TabControlTabHidingEventArgs(int tabIndex, object item) { TabIndex = tabIndex; Item = item; }
        public int TabIndex { get; }
        public object Item { get; }
    }

    public delegate void ValueChangedEventHandler<T>(object sender, ValueChangedEventArgs<T> e);

    public class ValueChangedEventArgs<T> : EventArgs
    {
        public ValueChangedEventArgs(T oldValue, T newValue) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; }
        public T NewValue { get; }
    }
    public enum DropPosition { Before, After, Inside }

    public delegate void StartRecordDragEventHandler(object sender, StartRecordDragEventArgs e);

    public class StartRecordDragEventArgs : RoutedEventArgs
    {
        public StartRecordDragEventArgs(IDataObject data, object[] records) { Data = data; Records = records; }
        public IDataObject Data { get; }
        public object[] Records { get; }
        public bool AllowDrag { get; set; }
    }

    /// <summary>The dragged grid records, as the drag data object carries them.</summary>
    public class RecordDragDropData
    {
        public object[] Records { get; set; }
    }

    public delegate void DragRecordOverEventHandler(object sender, DragRecordOverEventArgs e);

    public class DragRecordOverEventArgs : RoutedEventArgs
    {
        public DragRecordOverEventArgs(IDataObject data, object targetRecord, DropPosition dropPosition) { Data = data; TargetRecord = targetRecord; DropPosition = dropPosition; }
        public IDataObject Data { get; }
        public object TargetRecord { get; }
        public DropPosition DropPosition { get; }
        public DragDropEffects Effects { get; set; }
    }

    public delegate void DropRecordEventHandler(object sender, DropRecordEventArgs e);

    public class DropRecordEventArgs : RoutedEventArgs
    {
        public DropRecordEventArgs(IDataObject data, object targetRecord, DropPosition dropPosition) { Data = data; TargetRecord = targetRecord; DropPosition = dropPosition; }
        public IDataObject Data { get; }
        public object TargetRecord { get; }
        public DropPosition DropPosition { get; }
        public DragDropEffects Effects { get; set; }
    }

    public static class FrameworkElementHelper
    {
        public static readonly DependencyProperty IsClippedProperty = DependencyProperty.RegisterAttached("IsClipped", typeof(bool), typeof(FrameworkElementHelper), new PropertyMetadata(false, (d, e) => { if (d is UIElement element) element.ClipToBounds = (bool)e.NewValue; }));
        public static bool GetIsClipped(DependencyObject element) { return (bool)element.GetValue(IsClippedProperty); }
        public static void SetIsClipped(DependencyObject element, bool value) { element.SetValue(IsClippedProperty, value); }
    }

    public static class DXMessageBox
    {
        public static MessageBoxResult Show(string messageBoxText) { return MessageBox.Show(messageBoxText); }
        public static MessageBoxResult Show(string messageBoxText, string caption) { return MessageBox.Show(messageBoxText, caption); }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button) { return MessageBox.Show(messageBoxText, caption, button); }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) { return MessageBox.Show(messageBoxText, caption, button, icon); }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult) { return MessageBox.Show(messageBoxText, caption, button, icon, defaultResult); }
        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) { return MessageBox.Show(owner, messageBoxText, caption, button, icon); }
        public static MessageBoxResult Show(FrameworkElement owner, string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options) { return MessageBox.Show(Window.GetWindow(owner), messageBoxText, caption, button, icon, defaultResult, options); }
    }

    public class Theme
    {
        public Theme(string name) { Name = name; }
        public string Name { get; }
        public static readonly Theme Office2019Colorful = new Theme("Office2019Colorful");
    }

    public static class ApplicationThemeHelper
    {
        public static string ApplicationThemeName { get; set; }
    }

    public static class ThemeManager
    {
        public static readonly DependencyProperty ThemeNameProperty = DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager));
        public static string GetThemeName(DependencyObject element) { return (string)element.GetValue(ThemeNameProperty); }
        public static void SetThemeName(DependencyObject element, string value) { element.SetValue(ThemeNameProperty, value); }
        public static string ActualApplicationThemeName { get { return ApplicationThemeHelper.ApplicationThemeName; } }
        public static System.Threading.Tasks.Task PreloadThemeResourceAsync(string themeName) { return System.Threading.Tasks.Task.FromResult(themeName); }
    }

    public interface ISplashScreen
    {
        void Progress(double value);
        void CloseSplashScreen();
        void SetProgressState(bool isIndeterminate);
    }
}

namespace DevExpress.Xpf.Core
{
    public static class ZIndexExtensions
    {
        public static void SetZIndex(this System.Windows.UIElement element, int value) => System.Windows.Controls.Panel.SetZIndex(element, value);
        public static int GetZIndex(this System.Windows.UIElement element) => System.Windows.Controls.Panel.GetZIndex(element);
    }
}
