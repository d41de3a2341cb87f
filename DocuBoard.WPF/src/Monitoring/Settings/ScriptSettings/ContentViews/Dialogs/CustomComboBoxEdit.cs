/*
 * A DevExpress combo box with autocomplete, incremental filtering, immediate popup, null input and
 * popup on an empty list turned on by default; XAML attributes applied afterwards still override
 * these values.
 */
using DevExpress.Xpf.Editors;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ContentViews.Dialogs
{
    public class CustomComboBoxEdit : ComboBoxEdit
    {
        public CustomComboBoxEdit()
        {
            AutoComplete = true;
            IncrementalFiltering = true;
            ImmediatePopup = true;
            AllowNullInput = true;
            ShowPopupIfItemsSourceEmpty = true;
        }
    }
}
