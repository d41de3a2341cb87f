using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Zenvirix.MVVM.Util.Converter
{
    /// <summary>
    /// determines bool to visibility
    /// </summary>
    public class BoolToVisibilityConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// The defaults are set here so that XAML only needs to override the visibilities it
        /// changes.
        /// </summary>
        public BoolToVisibilityConverter()
        {
            TrueVisibility = Visibility.Visible;
            // Hidden keeps the control's layout space. FalseVisibility must be set to Collapsed to
            // release it.
            FalseVisibility = Visibility.Hidden;
        }

        /// <summary>
        /// so its accessible in xaml
        /// </summary>
        public Visibility TrueVisibility { get; set; }


        /// <summary>
        /// so its accessible in xaml
        /// </summary>
        public Visibility FalseVisibility { get; set; }

        /// <summary>
        /// When this is left null, a non-bool value yields UnsetValue, so the binding falls back to
        /// its FallbackValue or the property default.
        /// </summary>
        public Visibility? NullVisibility { get; set; }





        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool val;


            // A null bool? arrives here as null and takes this branch. Strings such as "True" are
            // not parsed.
            if (!(value is bool))
            {
                return NullVisibility ?? DependencyProperty.UnsetValue;
            }
            else
                val = (bool)value;

            return val ? TrueVisibility : FalseVisibility;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is Visibility))
            {
                return DependencyProperty.UnsetValue;
            }

            var val = (Visibility)value;
            // Any visibility other than TrueVisibility, including NullVisibility, converts back to
            // false. If TrueVisibility equals FalseVisibility, false can never come back.
            return val == TrueVisibility;
        }

        /// <summary>
        /// When implemented in a derived class, returns an object that is provided as the value of the target property for this markup extension.
        /// </summary>
        /// <param name="serviceProvider">A service provider helper that can provide services for the markup extension.</param>
        /// <returns>
        /// The object value to set on the property where the extension is applied.
        /// </returns>
        public override object ProvideValue(IServiceProvider serviceProvider) => this;
    }
}
