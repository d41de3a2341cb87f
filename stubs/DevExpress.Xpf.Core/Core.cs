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
    public class DXWindow : Window
    {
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
    }

    public delegate void ValueChangedEventHandler<T>(object sender, ValueChangedEventArgs<T> e);

    public class ValueChangedEventArgs<T> : EventArgs
    {
        public ValueChangedEventArgs(T oldValue, T newValue) { OldValue = oldValue; NewValue = newValue; }
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
    }
}
