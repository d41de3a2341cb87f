/*
 * Field kind that produces a date editor. The field value is stored as a tick count and converted
 * to and from a DateTime through TicksToDateTimeConverter.
 */
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds.Converter;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds;

public class DateTimeFieldKind : DynamicFieldKind
{
    public override FrameworkElement CreateControl(string bindingBasePath)
    {
        var element = new DateEdit();
        // Uses the mask as the display format.
        element.MaskUseAsDisplayFormat = true;
        element.SetBinding(BaseEdit.EditValueProperty, new Binding(bindingBasePath)
        {
            Converter = new TicksToDateTimeConverter(),
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });
        return element;
    }

    public override object GetDefaultValue()
    {
        // Null passes through the converter as no date.
        return null;
    }
}
