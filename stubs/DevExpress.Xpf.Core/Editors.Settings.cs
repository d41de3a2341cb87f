// Stand-in for DevExpress.Xpf.Editors.Settings (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the editor settings
// that grid columns and bar edit items carry, with the members DocuBoard uses.

using System;
using System.Collections;
using System.Windows;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Editors.Settings
{
    public class BaseEditSettings : FrameworkContentElement
    {
        public static readonly DependencyProperty DisplayFormatProperty = DependencyProperty.Register("DisplayFormat", typeof(string), typeof(BaseEditSettings));
        public string DisplayFormat { get { return (string)GetValue(DisplayFormatProperty); } set { SetValue(DisplayFormatProperty, value); } }
        public void ApplyToEdit(IBaseEdit edit) { if (edit != null) AssignToEditCore(edit); }
        protected virtual void AssignToEditCore(IBaseEdit edit) { }
    }

    public class TextEditSettings : BaseEditSettings
    {
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register("Mask", typeof(string), typeof(TextEditSettings));
        public string Mask { get { return (string)GetValue(MaskProperty); } set { SetValue(MaskProperty, value); } }
        public static readonly DependencyProperty MaskTypeProperty = DependencyProperty.Register("MaskType", typeof(MaskType), typeof(TextEditSettings));
        public MaskType MaskType { get { return (MaskType)GetValue(MaskTypeProperty); } set { SetValue(MaskTypeProperty, value); } }
        public static readonly DependencyProperty MaskUseAsDisplayFormatProperty = DependencyProperty.Register("MaskUseAsDisplayFormat", typeof(bool), typeof(TextEditSettings));
        public bool MaskUseAsDisplayFormat { get { return (bool)GetValue(MaskUseAsDisplayFormatProperty); } set { SetValue(MaskUseAsDisplayFormatProperty, value); } }
        public static readonly DependencyProperty MaskIgnoreBlankProperty = DependencyProperty.Register("MaskIgnoreBlank", typeof(bool), typeof(TextEditSettings), new PropertyMetadata(true));
        public bool MaskIgnoreBlank { get { return (bool)GetValue(MaskIgnoreBlankProperty); } set { SetValue(MaskIgnoreBlankProperty, value); } }
        public static readonly DependencyProperty MaskSaveLiteralProperty = DependencyProperty.Register("MaskSaveLiteral", typeof(bool), typeof(TextEditSettings), new PropertyMetadata(true));
        public bool MaskSaveLiteral { get { return (bool)GetValue(MaskSaveLiteralProperty); } set { SetValue(MaskSaveLiteralProperty, value); } }
        public static readonly DependencyProperty ValidateOnTextInputProperty = DependencyProperty.Register("ValidateOnTextInput", typeof(bool), typeof(TextEditSettings), new PropertyMetadata(true));
        public bool ValidateOnTextInput { get { return (bool)GetValue(ValidateOnTextInputProperty); } set { SetValue(ValidateOnTextInputProperty, value); } }
        public static readonly DependencyProperty NullTextProperty = DependencyProperty.RegisterAttached("NullText", typeof(string), typeof(TextEditSettings));
        public static string GetNullText(DependencyObject element) { return (string)element.GetValue(NullTextProperty); }
        public static void SetNullText(DependencyObject element, string value) { element.SetValue(NullTextProperty, value); }
    }

    public class ButtonEditSettings : TextEditSettings
    {
        public event RoutedEventHandler DefaultButtonClick;
    }

    public class CheckEditSettings : BaseEditSettings
    {
    }

    public class ComboBoxEditSettings : ButtonEditSettings
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ComboBoxEditSettings));
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public static readonly DependencyProperty IsTextEditableProperty = DependencyProperty.Register("IsTextEditable", typeof(bool), typeof(ComboBoxEditSettings), new PropertyMetadata(true));
        public bool IsTextEditable { get { return (bool)GetValue(IsTextEditableProperty); } set { SetValue(IsTextEditableProperty, value); } }
    }

    public class DateEditSettings : ButtonEditSettings
    {
    }

    public class ImageEditSettings : BaseEditSettings
    {
        public event ConvertEditValueEventHandler ConvertEditValue;
    }

    public class PasswordBoxEditSettings : TextEditSettings
    {
    }

    public class ProgressBarEditSettings : BaseEditSettings
    {
        public static readonly DependencyProperty IsIndeterminateProperty = DependencyProperty.Register("IsIndeterminate", typeof(bool), typeof(ProgressBarEditSettings));
        public bool IsIndeterminate { get { return (bool)GetValue(IsIndeterminateProperty); } set { SetValue(IsIndeterminateProperty, value); } }
    }
}
