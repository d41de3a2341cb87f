/*
 * Field kind that produces an image editor. The picture is stored as a Base64 string through
 * StringToImageConverter.
 */
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds.Converter;

namespace DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel.FieldKinds;

internal class ImageFieldKind : DynamicFieldKind
{
    public override FrameworkElement CreateControl(string bindingBasePath)
    {
        var element = new ImageEdit();
        // TwoWay is set so that an image picked in the editor goes back through ConvertBack into
        // the field value.
        element.SetBinding(BaseEdit.EditValueProperty, new Binding(bindingBasePath)
        {
            Converter = new StringToImageConverter(),
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            Mode = BindingMode.TwoWay
        });

        return element;
    }

    public override object GetDefaultValue()
    {
        // Null means no image.
        return null;
    }
}
