using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ChangeSnmpDeviceName
{
    public partial class ChangeSnmpDeviceNameView : UserControl
    {
        public ChangeSnmpDeviceNameView()
        {
            InitializeComponent();
        }
    }
}
