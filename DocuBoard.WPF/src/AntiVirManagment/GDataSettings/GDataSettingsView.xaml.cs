/*
 * Code-behind that only loads the XAML layout of the settings view.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings
{
    public partial class GDataSettingsView : UserControl
    {
        public GDataSettingsView()
        {
            InitializeComponent();
        }
    }
}
