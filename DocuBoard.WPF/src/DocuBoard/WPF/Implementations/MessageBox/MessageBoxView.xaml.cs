using System.Windows.Controls;

namespace DocuBoard.WPF.Implementations.MessageBox
{
    public partial class MessageBoxView : UserControl
    {
        public MessageBoxView()
        {
            InitializeComponent();
        }
    }
}
