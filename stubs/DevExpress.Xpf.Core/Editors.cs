// Stand-in for DevExpress.Xpf.Editors (DevExpress WPF v22.1, assembly DevExpress.Xpf.Core.v22.1): the data editors
// (text, combo box, date, check, spin, password, image editors), as plain WPF controls with the members DocuBoard uses.

using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Xpf.Editors.Settings;

namespace DevExpress.Xpf.Editors
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, TimeSpan, TimeSpanAdvancingCaret }
    public enum GlyphKind { None, User, Custom, Regular, Right, Left, Up, Down, Cancel, Apply, Plus, Minus, Redo, Undo, Refresh, Search, NextPage, PrevPage, Last, First, Edit, DropDown }

    [ContentProperty("Settings")]
    public partial class BaseEdit : Control, IBaseEdit
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((BaseEdit)d).OnEditValueChanged(e.OldValue, e.NewValue)));
        public object EditValue { get { return GetValue(EditValueProperty); } set { SetValue(EditValueProperty, value); } }
        protected virtual void OnEditValueChanged(object oldValue, object newValue)
        {
            var handler = EditValueChanged;
            if (handler != null)
                handler(this, new EditValueChangedEventArgs(oldValue, newValue));
        }
        public static readonly DependencyProperty NullValueProperty = DependencyProperty.Register("NullValue", typeof(object), typeof(BaseEdit));
        public object NullValue { get { return (object)GetValue(NullValueProperty); } set { SetValue(NullValueProperty, value); } }
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(BaseEdit));
        public bool IsReadOnly { get { return (bool)GetValue(IsReadOnlyProperty); } set { SetValue(IsReadOnlyProperty, value); } }
        public static readonly DependencyProperty ShowBorderProperty = DependencyProperty.Register("ShowBorder", typeof(bool), typeof(BaseEdit), new PropertyMetadata(true));
        public bool ShowBorder { get { return (bool)GetValue(ShowBorderProperty); } set { SetValue(ShowBorderProperty, value); } }
        public static readonly DependencyProperty ShowErrorProperty = DependencyProperty.Register("ShowError", typeof(bool), typeof(BaseEdit), new PropertyMetadata(true));
        public bool ShowError { get { return (bool)GetValue(ShowErrorProperty); } set { SetValue(ShowErrorProperty, value); } }
        public static readonly DependencyProperty NullTextProperty = DependencyProperty.Register("NullText", typeof(string), typeof(BaseEdit));
        public string NullText { get { return (string)GetValue(NullTextProperty); } set { SetValue(NullTextProperty, value); } }
        public static readonly DependencyProperty SettingsProperty = DependencyProperty.Register("Settings", typeof(BaseEditSettings), typeof(BaseEdit));
        public BaseEditSettings Settings { get { return (BaseEditSettings)GetValue(SettingsProperty); } set { SetValue(SettingsProperty, value); } }
        public event EditValueChangedEventHandler EditValueChanged;
    }

    public class TextEditBase : BaseEdit
    {
    }

    public class TextEdit : TextEditBase
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((TextEdit)d).OnTextChanged((string)e.NewValue)));
        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
        private void OnTextChanged(string text)
        {
            if (!Equals(EditValue == null ? null : EditValue.ToString(), text))
                EditValue = text;
        }
        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            var text = newValue == null ? null : newValue.ToString();
            if (Text != text)
                Text = text;
            base.OnEditValueChanged(oldValue, newValue);
        }
        public static readonly DependencyProperty AcceptsReturnProperty = DependencyProperty.Register("AcceptsReturn", typeof(bool), typeof(TextEdit));
        public bool AcceptsReturn { get { return (bool)GetValue(AcceptsReturnProperty); } set { SetValue(AcceptsReturnProperty, value); } }
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(TextEdit));
        public TextWrapping TextWrapping { get { return (TextWrapping)GetValue(TextWrappingProperty); } set { SetValue(TextWrappingProperty, value); } }
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty = DependencyProperty.Register("VerticalScrollBarVisibility", typeof(ScrollBarVisibility), typeof(TextEdit));
        public ScrollBarVisibility VerticalScrollBarVisibility { get { return (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty); } set { SetValue(VerticalScrollBarVisibilityProperty, value); } }
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register("Mask", typeof(string), typeof(TextEdit));
        public string Mask { get { return (string)GetValue(MaskProperty); } set { SetValue(MaskProperty, value); } }
        public static readonly DependencyProperty MaskTypeProperty = DependencyProperty.Register("MaskType", typeof(MaskType), typeof(TextEdit));
        public MaskType MaskType { get { return (MaskType)GetValue(MaskTypeProperty); } set { SetValue(MaskTypeProperty, value); } }
        public static readonly DependencyProperty MaskUseAsDisplayFormatProperty = DependencyProperty.Register("MaskUseAsDisplayFormat", typeof(bool), typeof(TextEdit));
        public bool MaskUseAsDisplayFormat { get { return (bool)GetValue(MaskUseAsDisplayFormatProperty); } set { SetValue(MaskUseAsDisplayFormatProperty, value); } }
        public FrameworkElement EditCore { get; protected set; }
        public int CaretIndex { get; set; }
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
        public void InsertText(string text)
        {
            var current = Text ?? string.Empty;
            var start = Math.Max(0, Math.Min(SelectionStart, current.Length));
            var length = Math.Max(0, Math.Min(SelectionLength, current.Length - start));
            Text = current.Remove(start, length).Insert(start, text ?? string.Empty);
            SelectionStart = start + (text ?? string.Empty).Length;
            SelectionLength = 0;
            CaretIndex = SelectionStart;
        }
    }

    [ContentProperty("Buttons")]
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() { Buttons = new ButtonInfoCollection(); }
        public ButtonInfoCollection Buttons { get; }
        public static readonly DependencyProperty AllowDefaultButtonProperty = DependencyProperty.Register("AllowDefaultButton", typeof(bool), typeof(ButtonEdit), new PropertyMetadata(true));
        public bool AllowDefaultButton { get { return (bool)GetValue(AllowDefaultButtonProperty); } set { SetValue(AllowDefaultButtonProperty, value); } }
        public static readonly DependencyProperty IsTextEditableProperty = DependencyProperty.Register("IsTextEditable", typeof(bool), typeof(ButtonEdit), new PropertyMetadata(true));
        public bool IsTextEditable { get { return (bool)GetValue(IsTextEditableProperty); } set { SetValue(IsTextEditableProperty, value); } }
        public static readonly DependencyProperty ShowTextProperty = DependencyProperty.Register("ShowText", typeof(bool), typeof(ButtonEdit), new PropertyMetadata(true));
        public bool ShowText { get { return (bool)GetValue(ShowTextProperty); } set { SetValue(ShowTextProperty, value); } }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        public PopupBaseEdit() { OpenPopupCommand = new PopupCommand(this, true); ClosePopupCommand = new PopupCommand(this, false); }
        public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(PopupBaseEdit));
        public bool IsPopupOpen { get { return (bool)GetValue(IsPopupOpenProperty); } set { SetValue(IsPopupOpenProperty, value); } }
        public static readonly DependencyProperty PopupFooterButtonsProperty = DependencyProperty.Register("PopupFooterButtons", typeof(PopupFooterButtons?), typeof(PopupBaseEdit));
        public PopupFooterButtons? PopupFooterButtons { get { return (PopupFooterButtons?)GetValue(PopupFooterButtonsProperty); } set { SetValue(PopupFooterButtonsProperty, value); } }
        public System.Windows.Input.ICommand OpenPopupCommand { get; }
        public System.Windows.Input.ICommand ClosePopupCommand { get; }
        public void ShowPopup()
        {
            var opening = new OpenPopupEventArgs();
            var openingHandler = PopupOpening;
            if (openingHandler != null)
                openingHandler(this, opening);
            if (opening.Cancel)
                return;
            IsPopupOpen = true;
            var openedHandler = PopupOpened;
            if (openedHandler != null)
                openedHandler(this, new RoutedEventArgs());
        }
        public void ClosePopup()
        {
            IsPopupOpen = false;
            var closedHandler = PopupClosed;
            if (closedHandler != null)
                closedHandler(this, new ClosePopupEventArgs(EditValue));
        }
        public void CancelPopup() { ClosePopup(); }
        public event OpenPopupEventHandler PopupOpening;
        public event RoutedEventHandler PopupOpened;
        public event ClosePopupEventHandler PopupClosed;
        private sealed class PopupCommand : System.Windows.Input.ICommand
        {
            private readonly PopupBaseEdit owner;
            private readonly bool open;
            public PopupCommand(PopupBaseEdit owner, bool open) { this.owner = owner; this.open = open; }
            public event EventHandler CanExecuteChanged { add { } remove { } }
            public bool CanExecute(object parameter) { return true; }
            public void Execute(object parameter) { if (open) owner.ShowPopup(); else owner.ClosePopup(); }
        }
    }

    public class LookUpEditBase : PopupBaseEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(LookUpEditBase));
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public static readonly DependencyProperty DisplayMemberProperty = DependencyProperty.Register("DisplayMember", typeof(string), typeof(LookUpEditBase));
        public string DisplayMember { get { return (string)GetValue(DisplayMemberProperty); } set { SetValue(DisplayMemberProperty, value); } }
        public static readonly DependencyProperty ValueMemberProperty = DependencyProperty.Register("ValueMember", typeof(string), typeof(LookUpEditBase));
        public string ValueMember { get { return (string)GetValue(ValueMemberProperty); } set { SetValue(ValueMemberProperty, value); } }
    }

    [ContentProperty("Items")]
    public class ComboBoxEdit : LookUpEditBase
    {
        public ComboBoxEdit() { Items = new ObservableCollection<object>(); }
        public ObservableCollection<object> Items { get; }
        public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register("IsEditable", typeof(bool), typeof(ComboBoxEdit), new PropertyMetadata(true));
        public bool IsEditable { get { return (bool)GetValue(IsEditableProperty); } set { SetValue(IsEditableProperty, value); } }
        public static readonly DependencyProperty ReadOnlyTextProperty = DependencyProperty.Register("ReadOnlyText", typeof(string), typeof(ComboBoxEdit));
        public string ReadOnlyText { get { return (string)GetValue(ReadOnlyTextProperty); } set { SetValue(ReadOnlyTextProperty, value); } }
        public static readonly DependencyProperty AutoCompleteProperty = DependencyProperty.Register("AutoComplete", typeof(bool), typeof(ComboBoxEdit));
        public bool AutoComplete { get { return (bool)GetValue(AutoCompleteProperty); } set { SetValue(AutoCompleteProperty, value); } }
        public static readonly DependencyProperty ShowCustomItemsProperty = DependencyProperty.Register("ShowCustomItems", typeof(bool?), typeof(ComboBoxEdit));
        public bool? ShowCustomItems { get { return (bool?)GetValue(ShowCustomItemsProperty); } set { SetValue(ShowCustomItemsProperty, value); } }
        public static readonly DependencyProperty IncrementalFilteringProperty = DependencyProperty.Register("IncrementalFiltering", typeof(bool?), typeof(ComboBoxEdit));
        public bool? IncrementalFiltering { get { return (bool?)GetValue(IncrementalFilteringProperty); } set { SetValue(IncrementalFilteringProperty, value); } }
        public static readonly DependencyProperty ImmediatePopupProperty = DependencyProperty.Register("ImmediatePopup", typeof(bool), typeof(ComboBoxEdit));
        public bool ImmediatePopup { get { return (bool)GetValue(ImmediatePopupProperty); } set { SetValue(ImmediatePopupProperty, value); } }
        public static readonly DependencyProperty ShowPopupIfItemsSourceEmptyProperty = DependencyProperty.Register("ShowPopupIfItemsSourceEmpty", typeof(bool), typeof(ComboBoxEdit), new PropertyMetadata(true));
        public bool ShowPopupIfItemsSourceEmpty { get { return (bool)GetValue(ShowPopupIfItemsSourceEmptyProperty); } set { SetValue(ShowPopupIfItemsSourceEmptyProperty, value); } }
        public static readonly DependencyProperty AllowNullInputProperty = DependencyProperty.Register("AllowNullInput", typeof(bool), typeof(ComboBoxEdit));
        public bool AllowNullInput { get { return (bool)GetValue(AllowNullInputProperty); } set { SetValue(AllowNullInputProperty, value); } }
    }

    public class ComboBoxEditItem : ListBoxItem
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(ComboBoxEditItem));
        public object EditValue { get { return (object)GetValue(EditValueProperty); } set { SetValue(EditValueProperty, value); } }
    }

    public class DateEdit : PopupBaseEdit
    {
        public static readonly DependencyProperty DateTimeProperty = DependencyProperty.Register("DateTime", typeof(DateTime), typeof(DateEdit), new FrameworkPropertyMetadata(DateTime.MinValue, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((DateEdit)d).OnDateTimeChanged((DateTime)e.NewValue)));
        public DateTime DateTime { get { return (DateTime)GetValue(DateTimeProperty); } set { SetValue(DateTimeProperty, value); } }
        private void OnDateTimeChanged(DateTime dateTime)
        {
            if (!Equals(EditValue, dateTime))
                EditValue = dateTime;
        }
        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            if (newValue is DateTime && DateTime != (DateTime)newValue)
                DateTime = (DateTime)newValue;
            base.OnEditValueChanged(oldValue, newValue);
        }
    }

    public class PasswordBoxEdit : TextEditBase
    {
        public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(PasswordBoxEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((PasswordBoxEdit)d).OnPasswordChanged((string)e.NewValue)));
        public string Password { get { return (string)GetValue(PasswordProperty); } set { SetValue(PasswordProperty, value); } }
        private void OnPasswordChanged(string password)
        {
            if (!Equals(EditValue as string, password))
                EditValue = password;
        }
        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            var password = newValue as string;
            if (Password != password)
                Password = password;
            base.OnEditValueChanged(oldValue, newValue);
        }
    }

    public class CheckEdit : BaseEdit
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckEdit), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((CheckEdit)d).OnIsCheckedChanged((bool?)e.NewValue)));
        public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }
        private void OnIsCheckedChanged(bool? isChecked)
        {
            if (!Equals(EditValue, isChecked))
                EditValue = isChecked;
            var handler = isChecked == true ? Checked : isChecked == false ? Unchecked : null;
            if (handler != null)
                handler(this, new RoutedEventArgs());
        }
        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            var isChecked = newValue as bool?;
            if (IsChecked != isChecked)
                IsChecked = isChecked;
            base.OnEditValueChanged(oldValue, newValue);
        }
        public static readonly DependencyProperty IsThreeStateProperty = DependencyProperty.Register("IsThreeState", typeof(bool), typeof(CheckEdit));
        public bool IsThreeState { get { return (bool)GetValue(IsThreeStateProperty); } set { SetValue(IsThreeStateProperty, value); } }
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(CheckEdit));
        public object Content { get { return (object)GetValue(ContentProperty); } set { SetValue(ContentProperty, value); } }
        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;
    }

    public class ToggleSwitchEdit : CheckEdit
    {
    }

    public class SpinEdit : TextEdit
    {
        public static readonly DependencyProperty IsFloatValueProperty = DependencyProperty.Register("IsFloatValue", typeof(bool), typeof(SpinEdit), new PropertyMetadata(true));
        public bool IsFloatValue { get { return (bool)GetValue(IsFloatValueProperty); } set { SetValue(IsFloatValueProperty, value); } }
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(decimal?), typeof(SpinEdit));
        public decimal? MinValue { get { return (decimal?)GetValue(MinValueProperty); } set { SetValue(MinValueProperty, value); } }
    }

    public class ListBoxEdit : BaseEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ListBoxEdit));
        public IEnumerable ItemsSource { get { return (IEnumerable)GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public static readonly DependencyProperty DisplayMemberProperty = DependencyProperty.Register("DisplayMember", typeof(string), typeof(ListBoxEdit));
        public string DisplayMember { get { return (string)GetValue(DisplayMemberProperty); } set { SetValue(DisplayMemberProperty, value); } }
        public static readonly DependencyProperty ValueMemberProperty = DependencyProperty.Register("ValueMember", typeof(string), typeof(ListBoxEdit));
        public string ValueMember { get { return (string)GetValue(ValueMemberProperty); } set { SetValue(ValueMemberProperty, value); } }
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ListBoxEdit));
        public DataTemplate ItemTemplate { get { return (DataTemplate)GetValue(ItemTemplateProperty); } set { SetValue(ItemTemplateProperty, value); } }
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(ListBoxEdit));
        public object SelectedItem { get { return (object)GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(ListBoxEdit), new PropertyMetadata(-1, (d, e) => ((ListBoxEdit)d).OnSelectedIndexChanged()));
        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        private void OnSelectedIndexChanged()
        {
            var handler = SelectedIndexChanged;
            if (handler != null)
                handler(this, new RoutedEventArgs());
        }
        public event RoutedEventHandler SelectedIndexChanged;
    }

    public class ImageEdit : BaseEdit
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(ImageSource), typeof(ImageEdit));
        public ImageSource Source { get { return (ImageSource)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }

        /// <summary>Loads a picture into the editor (the editor's load command).</summary>
        protected virtual void LoadCore()
        {
        }

        /// <summary>The picture the editor shows.</summary>
        protected ImageSource Image => Source;

        protected ImageEditStrategy EditStrategy => new ImageEditStrategy(this);
    }

    public class ImageEditStrategy
    {
        private readonly ImageEdit _editor;
        public ImageEditStrategy(ImageEdit editor) { _editor = editor; }
        public void SetImage(ImageSource image) { _editor.Source = image; }
    }

    public class ColorEdit : BaseEdit
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(ColorEdit));
        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }
    }

    public class SearchControl : Control
    {
        public static readonly DependencyProperty SearchTextProperty = DependencyProperty.Register("SearchText", typeof(string), typeof(SearchControl));
        public string SearchText { get { return (string)GetValue(SearchTextProperty); } set { SetValue(SearchTextProperty, value); } }
    }
    public enum ButtonKind { Simple, Repeat, Toggle }

    public class ButtonInfoBase : FrameworkContentElement
    {
        public static readonly DependencyProperty IsDefaultButtonProperty = DependencyProperty.Register("IsDefaultButton", typeof(bool), typeof(ButtonInfoBase));
        public bool IsDefaultButton { get { return (bool)GetValue(IsDefaultButtonProperty); } set { SetValue(IsDefaultButtonProperty, value); } }
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(ButtonInfoBase));
        public Visibility Visibility { get { return (Visibility)GetValue(VisibilityProperty); } set { SetValue(VisibilityProperty, value); } }
    }

    public class ButtonInfo : ButtonInfoBase
    {
        public static readonly DependencyProperty GlyphKindProperty = DependencyProperty.Register("GlyphKind", typeof(GlyphKind), typeof(ButtonInfo));
        public GlyphKind GlyphKind { get { return (GlyphKind)GetValue(GlyphKindProperty); } set { SetValue(GlyphKindProperty, value); } }
        public static readonly DependencyProperty ButtonKindProperty = DependencyProperty.Register("ButtonKind", typeof(ButtonKind), typeof(ButtonInfo));
        public ButtonKind ButtonKind { get { return (ButtonKind)GetValue(ButtonKindProperty); } set { SetValue(ButtonKindProperty, value); } }
        protected virtual void OnButtonClick(object sender, RoutedEventArgs e)
        {
            var handler = Click;
            if (handler != null)
                handler(sender, e);
            var command = Command;
            if (command != null && command.CanExecute(CommandParameter))
                command.Execute(CommandParameter);
        }
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonInfo));
        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonInfo));
        public object CommandParameter { get { return (object)GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }
        public event RoutedEventHandler Click;
    }

    public class ButtonInfoCollection : ObservableCollection<ButtonInfoBase>
    {
    }

    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    public class EditValueChangedEventArgs : RoutedEventArgs
    {
        public EditValueChangedEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public delegate void ConvertEditValueEventHandler(DependencyObject sender, ConvertEditValueEventArgs args);

    public class ConvertEditValueEventArgs : RoutedEventArgs
    {
        public ImageSource ImageSource { get; set; }
        public object EditValue { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CustomDisplayTextEventArgs : RoutedEventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public interface IBaseEdit
    {
        object EditValue { get; set; }
    }

    public class InplaceEditorBase : Control
    {
    }

    public delegate void ClosePopupEventHandler(object sender, ClosePopupEventArgs e);

    public class ClosePopupEventArgs : RoutedEventArgs
    {
        public ClosePopupEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; }
    }

    public delegate void OpenPopupEventHandler(object sender, OpenPopupEventArgs e);

    public class OpenPopupEventArgs : System.ComponentModel.CancelEventArgs
    {
    }
    public enum PopupFooterButtons { None, OkCancel, Close, Ok }
}
