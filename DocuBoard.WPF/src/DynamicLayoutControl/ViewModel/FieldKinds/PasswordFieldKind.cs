/*
 * Field kind that produces a PasswordBoxWithReveal. The control is bound to the field's value path
 * through the control's own EditValue property.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DocuBoard.WPF.Views.Shared;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds;

internal class PasswordFieldKind : DynamicFieldKind
{
    public override FrameworkElement CreateControl(string bindingBasePath)
    {
        var element = new PasswordBoxWithReveal();
        element.SetBinding(PasswordBoxWithReveal.EditValueProperty, new Binding(bindingBasePath)
        {
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });
        return element;
    }

    public override object GetDefaultValue()
    {
        // Starts as an empty string rather than null.
        return string.Empty;
    }
}
