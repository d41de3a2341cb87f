/*
 * Code-behind for a WPF user control whose constructor only loads the XAML-defined content; it
 * holds no logic of its own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Documentation.Templates
{
    /// <summary>
    ///     Interaction logic for DocumentationPageFromTemplateView.xaml
    /// </summary>
    public partial class DocumentationPageFromTemplateView : UserControl
    {
        public DocumentationPageFromTemplateView()
        {
            InitializeComponent();
        }

    }
}
