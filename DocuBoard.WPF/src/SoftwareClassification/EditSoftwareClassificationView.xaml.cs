using System.Windows.Controls;

namespace DocuBoard.WPF.Views.SoftwareClassification
{
    public partial class EditSoftwareClassificationView : UserControl
    {
        public EditSoftwareClassificationView()
        {
            InitializeComponent();
        }
    }
}
