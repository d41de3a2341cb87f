/*
 * Code-behind for an email template editor. A double-click on a variable row inserts that variable
 * into whichever text editor last had focus, and each editor's GotFocus handler keeps track of
 * which one that is.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Bradefen.Controls.EmailTemplate
{
    /// <summary>
    /// Interaktionslogik für EmailTemplateView.xaml
    /// </summary>
    public partial class EmailTemplateView : UserControl
    {
        public EmailTemplateViewModel ViewModel => DataContext as EmailTemplateViewModel;

        /// <summary>
        /// Stays null until a TextEdit wired to TextEdit_OnGotFocus gets focus, and keeps pointing
        /// at that editor after focus moves elsewhere.
        /// </summary>
        private DevExpress.Xpf.Editors.TextEdit _latestFocusedTextEdit;
        
        public EmailTemplateView()
        {
            InitializeComponent();
        }

        private void TableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            if (_latestFocusedTextEdit == null)
            {
                return;
            }
            // Inserts at the caret position; for example, text "ab" with caret 1 and variable "X"
            // gives "aXb".
            _latestFocusedTextEdit.Text = _latestFocusedTextEdit.Text.Insert(_latestFocusedTextEdit.CaretIndex, ViewModel.SelectedVariable.Variable);
        }

        private void TextEdit_OnGotFocus(object sender, RoutedEventArgs e)
        {
            if(sender is DevExpress.Xpf.Editors.TextEdit textEdit)
            {
                _latestFocusedTextEdit = textEdit;
            }
        }
    }
}
