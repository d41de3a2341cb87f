using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.OrgUnitListView
{
    public partial class OrgUnitListView : UserControl
    {
        public OrgUnitListView()
        {
            InitializeComponent();
        }
    }
}
