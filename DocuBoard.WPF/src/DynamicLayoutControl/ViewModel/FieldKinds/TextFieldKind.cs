/*
 * Field kind that produces a multi-line text editor bound to the field's value path. New fields
 * start as empty strings.
 */
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds;

internal class TextFieldKind : DynamicFieldKind
{
    public override FrameworkElement CreateControl(string bindingBasePath)
    {
        var element = new TextEdit();
        element.SetBinding(BaseEdit.EditValueProperty, new Binding(bindingBasePath)
        {
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });
        // Enter inserts a new line, so stored values may contain line breaks.
        element.AcceptsReturn = true;
        return element;
    }

    public override object GetDefaultValue()
    {
        return string.Empty;
    }
}
