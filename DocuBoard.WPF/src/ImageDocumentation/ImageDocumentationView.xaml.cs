using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ImageDocumentation
{
    public partial class ImageDocumentationView : UserControl
    {
        public ImageDocumentationView()
        {
            InitializeComponent();
        }
    }
}
