/*
 * Unwraps and rewraps ChangeState<T> values for bindings through reflection, so one converter
 * serves any T. Convert reads the Value property of a ChangeState<T> source. It returns
 * DependencyProperty.UnsetValue for null or any other type, which makes the binding fall back.
 * ConvertBack builds a new ChangeState of the target type by passing the edited value and true to
 * its constructor.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DocuBoard.WPF.Views.Antivirus.Bitdefender.Company.Configuration;

namespace DocuBoard.WPF.Converter
{
    [ValueConversion(typeof(object), typeof(object))]
    [MarkupExtensionReturnType(typeof(IValueConverter))]
    public class ChangeStateConverter : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            if (value == null)
            {
                return DependencyProperty.UnsetValue;
            }

            Type sourceType = value.GetType();
            // Prüfen, ob der Typ exakt ChangeState<T> ist
            if (sourceType.IsGenericType &&
                sourceType.GetGenericTypeDefinition() == typeof(ChangeState<>))
            {
                // Eigenschaft "Value" extrahieren
                System.Reflection.PropertyInfo valueProperty = sourceType.GetProperty("Value");
                // GetProperty returns null when there is no public Value property, and the code
                // then falls through to UnsetValue.
                if (valueProperty != null)
                {
                    return valueProperty.GetValue(value);
                }
            }

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // targetType must be a closed ChangeState<T>. Activator then needs a public
            // constructor that accepts the value and a bool, and throws if there is none.
            if (targetType.IsGenericType &&
                targetType.GetGenericTypeDefinition() == typeof(ChangeState<>))
            {
                // Den inneren Typ des generischen ChangeState extrahieren
                Type innerType = targetType.GetGenericArguments()[0];

                // Neue Instanz erstellen, indem der Wert an den Konstruktor übergeben wird
                return Activator.CreateInstance(targetType,
                    new object[] { value, true });
            }

            return DependencyProperty.UnsetValue;
        }
    }
}
