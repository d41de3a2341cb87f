using System.Windows.Controls;

namespace Bradefen.Controls.Documentation.CreateTemplate
{
    public partial class CreateTemplateView : UserControl
    {
        public CreateTemplateView()
        {
            InitializeComponent();
        }
    }
}
