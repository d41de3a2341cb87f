/*
 * Field kind that produces a drop-down over a fixed list of strings, bound to the field's value
 * path.
 */
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds;

internal class ComboBoxFieldKind : DynamicFieldKind
{
    private readonly string[] _items;
    private readonly bool _allowCustomInput;

    public ComboBoxFieldKind(string[] items, bool allowCustomInput = false)
    {
        _items = items;
        _allowCustomInput = allowCustomInput;
    }

    public override FrameworkElement CreateControl(string bindingBasePath)
    {
        var element = new ComboBoxEdit();
        element.SetBinding(BaseEdit.EditValueProperty, new Binding(bindingBasePath)
        {
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });

        element.ItemsSource = _items;
        // When custom input is allowed, the user may type text that is not in the list, so the
        // stored value need not be one of the items.
        element.IsTextEditable = _allowCustomInput;
        return element;
    }

    public override object GetDefaultValue()
    {
        // Null means nothing is selected.
        return null;
    }
}
