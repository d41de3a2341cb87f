using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails
{
    public partial class CustomerDetailsView : UserControl
    {
        public CustomerDetailsView()
        {
            InitializeComponent();
        }
    }
}
