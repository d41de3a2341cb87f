using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CantStart
{
    /// <summary>
    /// Interaction logic for CantStartView.xaml
    /// </summary>
    public partial class CantStartView : UserControl
    {
        public CantStartView()
        {
            InitializeComponent();
        }
    }
}
