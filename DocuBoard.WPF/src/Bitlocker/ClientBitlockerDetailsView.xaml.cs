using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Bitlocker
{
    public partial class ClientBitlockerDetailsView : UserControl
    {
        public ClientBitlockerDetailsView()
        {
            InitializeComponent();
        }
    }
}
