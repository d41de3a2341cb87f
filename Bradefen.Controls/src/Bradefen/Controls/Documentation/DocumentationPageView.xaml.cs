using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;

namespace Bradefen.Controls.Documentation
{
    public partial class DocumentationPageView : UserControl
    {
        public DocumentationPageView()
        {
            InitializeComponent();
        }

        public RibbonControl Ribbon => RibbonControl;
    }
}
