using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ChangeSNMPDeviceSerialNumber
{
    public partial class ChangeSNMPDeviceSerialNumberView : UserControl
    {
        public ChangeSNMPDeviceSerialNumberView()
        {
            InitializeComponent();
        }
    }
}
