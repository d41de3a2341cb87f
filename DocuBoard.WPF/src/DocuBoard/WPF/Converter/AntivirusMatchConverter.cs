/*
 * Tests whether a bound value matches a requested value and returns a bool for XAML bindings. For
 * an antivirus threat model that holds a threat, the comparison uses the threat's ProductType
 * instead of the model itself.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.AntivirusCheck;

namespace DocuBoard.WPF.Converter
{
    public class AntivirusMatchConverter : MarkupExtension, IValueConverter
    {
        public object RequestedValue { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The binding's ConverterParameter wins over the RequestedValue property, and if both
            // are null the result is false.
            var requestedValue = parameter ?? RequestedValue;


            if (value == null || requestedValue == null)
                return false;

            // A model whose AntivirusThreat is null falls through to the plain Equals test against
            // the model itself.
            if (value is AntivirusCheckThreatModel model && model.AntivirusThreat != null)
            {
                return requestedValue.Equals(model.AntivirusThreat.ProductType);
            }

            return value.Equals(requestedValue);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returning UnsetValue produces no source value, so the binding only works one way.
            return DependencyProperty.UnsetValue;
        }
    }
}
