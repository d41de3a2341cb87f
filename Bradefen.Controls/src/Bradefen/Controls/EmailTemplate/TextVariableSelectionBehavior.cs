/*
 * Makes a double-click inside an @@…@@ token in a text editor select the whole token, including
 * both pairs of @ signs.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;

namespace Bradefen.Controls.EmailTemplate
{
    public class TextVariableSelectionBehavior : Behavior<TextEdit>
    {
        protected override void OnAttached()
        {
            AssociatedObject.PreviewMouseDoubleClick += AssociatedObjectOnPreviewMouseDoubleClick;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewMouseDoubleClick -= AssociatedObjectOnPreviewMouseDoubleClick;
        }

        private void AssociatedObjectOnPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The lazy pattern matches each token separately, and the chosen match must start at
            // or before the caret and end after it. For example, in "Hi @@Name@@!" a caret at 5
            // selects index 3 with length 8, while a caret at 11, just after the last @, matches
            // nothing.
            Match selectedMatch = Regex.Matches(AssociatedObject.Text, "@@(.*?)@@").Cast<Match>().ToList().FirstOrDefault(f => f.Index <= AssociatedObject.CaretIndex && f.Index + f.Length > AssociatedObject.CaretIndex);

            if (selectedMatch == null)
            {
                return;
            }

            AssociatedObject.SelectionStart = selectedMatch.Index;
            AssociatedObject.SelectionLength = selectedMatch.Length;
        }
    }
}
