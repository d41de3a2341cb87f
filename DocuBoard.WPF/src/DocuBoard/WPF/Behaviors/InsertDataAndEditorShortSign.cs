/*
 * On Ctrl+F11 in a DevExpress text editor, replaces the selection with today's date in the current
 * culture's short date format followed by the logged-in user's short sign in brackets. The caret
 * is then placed after the inserted text. The user is fetched asynchronously from a server service
 * created for each key press. If no user data comes back, the insert is an empty string, which
 * simply deletes the selection.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;
using DocuBoard.BL.Bradefen;

namespace DocuBoard.WPF.Behaviors
{
    public class InsertDataAndEditorShortSign : Behavior<TextEdit>
    {
        protected override void OnAttached() => AssociatedObject.KeyDown += KeyEventHandler;

        protected override void OnDetaching() => AssociatedObject.KeyDown -= KeyEventHandler;

        /// <summary>
        /// An event handler must return void, so this one only forwards to the awaitable method.
        /// </summary>
        private async void KeyEventHandler(object sender, KeyEventArgs args) =>
            await AssociatedObjectOnKeyDown(sender, args);

        private async Task AssociatedObjectOnKeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+F11 does nothing.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (e.Key == Key.F11)
                {
                    // The selection is read before the await, and the text is re-read after it.
                    var selectionStart = AssociatedObject.SelectionStart;
                    var selectionLength = AssociatedObject.SelectionLength;

                    if (AssociatedObject.Text == null)
                        AssociatedObject.Text = string.Empty;

                    var insert = await GetDateAndEditorShortSign();
                    var text = AssociatedObject.Text ?? string.Empty;
                    // Example: the text is now "abc", and the saved start is 5 with a length of 2.
                    // The start becomes min(5, 3) = 3 and the length becomes min(2, 0) = 0, so the
                    // insert is appended at the end.
                    selectionStart = Math.Min(selectionStart, text.Length);
                    selectionLength = Math.Min(selectionLength, text.Length - selectionStart);
                    var before = text.Substring(0, selectionStart);
                    // If the text changes during the await, these offsets are kept within it.
                    var after = text.Substring(selectionStart + selectionLength);

                    AssociatedObject.Text = before + insert + after;

                    // The caret lands right after the insert.
                    AssociatedObject.SelectionStart = selectionStart + insert.Length;
                }
            }
        }

        private async Task<string> GetDateAndEditorShortSign()
        {
            var assetManagementService = new AssetManagementServerService();
            var editor = await assetManagementService.GetLoggedInUser();
            if (editor?.Data == null)
                return string.Empty;

            var insert = DateTime.Now.ToString("d");
            insert = $"{insert} [{editor.Data.ShortSign}]";
            return insert;
        }
    }
}
