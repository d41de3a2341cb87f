/*
 * Code-behind that only loads the XAML layout of the third-party import view.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput
{
    public partial class ThirdPartyImportView : UserControl
    {
        public ThirdPartyImportView()
        {
            InitializeComponent();
        }
    }
}
