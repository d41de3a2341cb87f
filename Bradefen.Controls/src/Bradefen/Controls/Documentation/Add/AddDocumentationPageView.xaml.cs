using System.Windows.Controls;

namespace Bradefen.Controls.Documentation.Add
{
    public partial class AddDocumentationPageView : UserControl
    {
        public AddDocumentationPageView()
        {
            InitializeComponent();
        }
    }
}
