/*
 * Field kind that produces a check box bound to the field's value path. It can be three-state, so
 * it can also show an undetermined value.
 */
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds;

internal class BooleanFieldKind : DynamicFieldKind
{
    private readonly bool _threeState;

    public BooleanFieldKind(bool threeState)
    {
        _threeState = threeState;
    }

    public override FrameworkElement CreateControl(string bindingBasePath)
    {
        var checkEdit = new CheckEdit();
        checkEdit.SetBinding(BaseEdit.EditValueProperty, new Binding(bindingBasePath)
        {
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });

        if (_threeState)
        {
            checkEdit.IsThreeState = true;
        }

        return checkEdit;
    }

    public override object GetDefaultValue()
    {
        // New fields start unchecked, even when three-state is enabled.
        return false;
    }
}
