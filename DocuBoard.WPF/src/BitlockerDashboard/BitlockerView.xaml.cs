using System.Windows.Controls;

namespace DocuBoard.WPF.Views.BitlockerDashboard
{
    /// <summary>
    /// Interaktionslogik für BitlockerView.xaml
    /// </summary>
    public partial class BitlockerView : UserControl
    {
        public BitlockerView()
        {
            InitializeComponent();
        }
    }
}
