using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace DocuBoard.WPF.Views.WPFDashboard.OwnControls
{
    /// <summary>
    /// Shows its Child: an image source as an Image, anything else as content.
    /// </summary>
    public class WPFImageContentControl : ContentControl
    {
        public static readonly DependencyProperty ChildProperty = DependencyProperty.Register(
            nameof(Child), typeof(object), typeof(WPFImageContentControl),
            new PropertyMetadata(null, (d, e) => ((WPFImageContentControl)d).Content =
                e.NewValue is ImageSource source ? new Image { Source = source } : e.NewValue));

        public object Child
        {
            get => GetValue(ChildProperty);
            set => SetValue(ChildProperty, value);
        }
    }
}
