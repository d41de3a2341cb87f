/*
 * Maps whether a bound value counts as empty onto an output kind chosen by Mode: bool, Visibility,
 * a custom value, opacity, GridLength or Thickness. IsNullOrEmpty decides emptiness from the Treat
 * flags, Invert flips that answer, and the switch in Convert picks the result. Because it is a
 * MarkupExtension that returns itself, it can be created and configured inline in XAML.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Converter
{
    [ValueConversion(typeof(object), typeof(object))]
    [MarkupExtensionReturnType(typeof(IValueConverter))]
    public class NullableValueConverter : MarkupExtension, IValueConverter
    {
        public NullableValueConversionMode Mode { get; set; }

        public bool Invert { get; set; }

        public Visibility NullVisibility { get; set; } = Visibility.Collapsed;

        /// <summary>
        /// Has no initializer, so it starts as Visible, the zero value of the enum.
        /// </summary>
        public Visibility NotNullVisibility { get; set; }

        public object NotNullValue { get; set; }

        public object NullValue { get; set; }

        public bool TreatEmptyStringAsNull { get; set; } = true;

        public bool TreatWhiteSpaceAsNull { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var isNull = IsNullOrEmpty(value);

            // Example: with Mode ToVisibility, the value "" and default settings, isNull is true
            // and the result is Collapsed; with Invert set, the result is Visible.
            var effectiveIsNull = Invert ? !isNull : isNull;

            object result;

            switch (Mode)
            {
                case NullableValueConversionMode.ToBool:
                    result = !effectiveIsNull;
                    break;

                case NullableValueConversionMode.ToVisibility:
                    result = effectiveIsNull ? this.NullVisibility : this.NotNullVisibility;
                    break;

                case NullableValueConversionMode.ToValue:
                    result = effectiveIsNull ? this.NullValue : this.NotNullValue;
                    break;

                case NullableValueConversionMode.ToOpacity:
                    result = effectiveIsNull ? 0.0 : 1.0;
                    break;

                case NullableValueConversionMode.ToGridLength:
                    // An empty value collapses to a zero-pixel length; otherwise the length is one
                    // star, sharing space with any other star rows or columns.
                    result = effectiveIsNull ? new GridLength(0.0) : new GridLength(1.0, GridUnitType.Star);
                    break;

                case NullableValueConversionMode.ToThickness:
                    result = effectiveIsNull ? new Thickness(0.0) : new Thickness(1.0);
                    break;

                default:
                    // Reached only for a Mode value outside the six handled members.
                    throw new ArgumentOutOfRangeException($"{nameof(Mode)}", string.Format(LocalizedStrings.NullableValueConversionMode_NotSupported, this.Mode));
            }

            return result;
        }

        private bool IsNullOrEmpty(object value)
        {
            switch (value)
            {
                case null:
                    return true;

                case string stringValue:
                    if (this.TreatEmptyStringAsNull && string.IsNullOrEmpty(stringValue))
                    {
                        return true;
                    }

                    // This also catches "" when TreatEmptyStringAsNull is off, since
                    // IsNullOrWhiteSpace is true for the empty string.
                    if (this.TreatWhiteSpaceAsNull && string.IsNullOrWhiteSpace(stringValue))
                    {
                        return true;
                    }

                    break;

                // Only ICollection is counted, so an empty IEnumerable that is not a collection
                // counts as a value.
                case ICollection collection when collection.Count == 0:
                    return true;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // UnsetValue tells the binding engine to write nothing back to the source.
            return DependencyProperty.UnsetValue;
        }
    }
}
