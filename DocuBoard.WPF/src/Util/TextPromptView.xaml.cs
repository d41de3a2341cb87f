/*
 * Code-behind for the text prompt view, which moves focus to TextEdit as soon as the view is
 * built.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Util
{
    /// <summary>
    /// Interaction logic for TextPromptView.xaml
    /// </summary>
    public partial class TextPromptView : UserControl
    {
        public TextPromptView()
        {
            InitializeComponent();
            TextEdit.Focus();
        }
    }
}
