/*
 * Adds a Ctrl+F11 shortcut to text editors created from these settings, which inserts the result
 * of GetTimeStamp on the bound CurrentEmployeeShortSign. The handler is hooked when the settings
 * are assigned to a TextEdit and reads the property when the key is pressed, so a later change to
 * the short sign affects the next stamp.
 */
using System.Windows;
using System.Windows.Input;
using Bradefen.Controls.Extensions;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Controls
{
    public class ExtendedTextEditSettings : TextEditSettings
    {
        #region members

        public static readonly DependencyProperty CurrentEmployeeShortSignProperty = DependencyProperty.Register("CurrentEmployeeShortSign", typeof(string), typeof(ExtendedTextEditSettings), new PropertyMetadata(null));

        public string CurrentEmployeeShortSign
        {
            get { return (string)GetValue(CurrentEmployeeShortSignProperty); }
            set { SetValue(CurrentEmployeeShortSignProperty, value); }
        }

        #endregion
        #region methods

        protected override void AssignToEditCore(IBaseEdit edit)
        {
            base.AssignToEditCore(edit);
            var editor = edit as TextEdit;
            if (editor == null)
            {
                return;
            }

            // Removing before adding keeps a single subscription from this settings object even
            // when the same editor is assigned more than once.
            editor.KeyDown -= TextEditOnKeyDown;
            editor.KeyDown += TextEditOnKeyDown;
        }

        private void TextEditOnKeyDown(object sender, KeyEventArgs e)
        {
            var edit = (TextEdit)sender;
            // Modifiers must equal Control exactly, so Ctrl+Shift+F11 does not match, and
            // read-only editors are skipped; a handled key is marked so it goes no further.
            if (!edit.IsReadOnly && e.KeyboardDevice.Modifiers == ModifierKeys.Control && e.Key == Key.F11)
            {
                var stampText = CurrentEmployeeShortSign.GetTimeStamp();
                edit.InsertText(stampText);
                e.Handled = true;
            }
        }

        #endregion
    }
}
