/*
 * Field kind that produces a text editor restricted by a numeric mask. The mask allows integers
 * only when the constructor flag asks for that.
 */
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Mask;
using DevExpress.Xpf.Editors.Validation.Native;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds;

internal class NumberFieldKind : DynamicFieldKind
{
    private readonly bool _onlyInteger;

    public NumberFieldKind(bool onlyInteger)
    {
        _onlyInteger = onlyInteger;
    }

    public override FrameworkElement CreateControl(string bindingBasePath)
    {
        var element = new TextEdit();
        element.SetBinding(BaseEdit.EditValueProperty, new Binding(bindingBasePath)
        {
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });

        element.MaskType = MaskType.Numeric;
        // Chooses DevExpress's default integer mask or its default decimal mask from the
        // constructor flag.
        element.Mask = _onlyInteger ? NumericMask.DefaultNumericMaskIntegerChars : NumericMask.DefaultNumericMaskChars;
        return element;
    }

    public override object GetDefaultValue()
    {
        // New fields start at 0, which is an int even when decimals are allowed.
        return 0;
    }
}
