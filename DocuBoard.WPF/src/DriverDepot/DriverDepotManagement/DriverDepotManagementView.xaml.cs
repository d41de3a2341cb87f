using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement
{
    /// <summary>
    /// Interaktionslogik für DriverDepotManagementView.xaml
    /// </summary>
    public partial class DriverDepotManagementView : UserControl
    {
        public DriverDepotManagementView()
        {
            InitializeComponent();
        }
    }
}
