using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ChangeSnmpDeviceType
{
    public partial class ChangeSnmpDeviceTypeView : UserControl
    {
        public ChangeSnmpDeviceTypeView()
        {
            InitializeComponent();
        }
    }
}
