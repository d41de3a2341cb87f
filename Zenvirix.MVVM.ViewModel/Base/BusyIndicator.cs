using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Zenvirix.MVVM.ViewModel.Base
{
    /// <summary>
    /// Shows its content and, while IsBusy is set, lays the BusyContent over it and keeps the
    /// content from taking input.
    /// </summary>
    public class BusyIndicator : ContentControl
    {
        #region Fields

        /// <summary>
        /// The IsBusy dependency property.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            nameof(IsBusy), typeof(bool), typeof(BusyIndicator), new PropertyMetadata(false));

        /// <summary>
        /// The BusyContent dependency property.
        /// </summary>
        public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register(
            nameof(BusyContent), typeof(object), typeof(BusyIndicator), new PropertyMetadata(null));

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Builds the template: the content, and above it an overlay bound to IsBusy that shows
        /// the BusyContent.
        /// </summary>
        public BusyIndicator()
        {
            var grid = new FrameworkElementFactory(typeof(Grid));

            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetBinding(IsEnabledProperty, new System.Windows.Data.Binding(nameof(IsBusy))
            {
                RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent,
                Converter = new InvertedBoolConverter()
            });
            grid.AppendChild(content);

            var overlay = new FrameworkElementFactory(typeof(Border));
            overlay.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF)));
            overlay.SetBinding(VisibilityProperty, new System.Windows.Data.Binding(nameof(IsBusy))
            {
                RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent,
                Converter = new BooleanToVisibilityConverter()
            });

            var busyContent = new FrameworkElementFactory(typeof(ContentPresenter));
            busyContent.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            busyContent.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            busyContent.SetBinding(ContentPresenter.ContentProperty, new System.Windows.Data.Binding(nameof(BusyContent))
            {
                RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent
            });
            overlay.AppendChild(busyContent);
            grid.AppendChild(overlay);

            Template = new ControlTemplate(typeof(BusyIndicator)) { VisualTree = grid };
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// While true the busy overlay is shown.
        /// </summary>
        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        /// <summary>
        /// What the overlay shows while busy, typically a loading message.
        /// </summary>
        public object BusyContent
        {
            get => GetValue(BusyContentProperty);
            set => SetValue(BusyContentProperty, value);
        }

        #endregion Properties

        private sealed class InvertedBoolConverter : System.Windows.Data.IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => !(value is bool isBusy && isBusy);

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) => !(value is bool isEnabled && isEnabled);
        }
    }
}
