/*
 * Maps values to strings through a list of Target/Value pairs declared in XAML. ContentProperty
 * makes the converter's child elements fill Targets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace DocuBoard.WPF.Converter
{
    [ContentProperty("Targets")]
    public class EnumToStringConverter : IValueConverter
    {
        public EnumToStringConverter()
        {
            this.Targets = new List<EnumToStringTarget>();
        }

        public List<EnumToStringTarget> Targets { get; }

        public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            if (value == null)
            {
                return beltetra.iid.Ba();
            }

            // The first pair whose Target equals the value wins, so later duplicates are ignored.
            // No match returns null, and pairs with a null Target never match.
            EnumToStringTarget? target = Targets.FirstOrDefault(x => x.Target?.Equals(value) ?? false);

            return target?.Value;
        }

        public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            throw new NotSupportedException();
        }
    }

    public class EnumToStringTarget
    {
        public object? Target { get; set; }
        public string? Value { get; set; }
    }
}
