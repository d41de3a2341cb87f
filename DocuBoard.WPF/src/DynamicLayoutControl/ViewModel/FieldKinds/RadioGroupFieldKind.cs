/*
 * Field kind that produces a vertical group of radio buttons, one per item. The selection is
 * stored as the chosen item's string.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds;

public class RadioGroupFieldKind : DynamicFieldKind
{
    private readonly string[] _items;

    public RadioGroupFieldKind(string[] items)
    {
        _items = items;
    }

    public override FrameworkElement CreateControl(string bindingBasePath)
    {
        var stackPanel = new StackPanel() { Orientation = Orientation.Vertical };
        foreach (var item in _items)
        {
            var element = new RadioButton() { Content = item };
            // Every button binds to the same value path. The converter checks a button when the
            // value equals that button's item, and writes the item back when the button is
            // checked.
            element.SetBinding(RadioButton.IsCheckedProperty, new Binding(bindingBasePath)
            {
                Converter = new RadioButtonConverter(),
                ConverterParameter = item,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            stackPanel.Children.Add(element);
        }

        return stackPanel;
    }

    public override object GetDefaultValue()
    {
        // Preselects the first item; an empty item list makes First throw
        // InvalidOperationException.
        return _items.First();
    }

    private class RadioButtonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value returns null rather than false.
            return value?.Equals(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unchecking a button writes nothing, so only the newly checked button stores its
            // item. Without this, the button being deselected could overwrite the new selection.
            if (!value.Equals(true))
            {
                return Binding.DoNothing;
            }

            return parameter;
        }
    }
}
