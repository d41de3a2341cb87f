/*
 * Code-behind for the EULA acceptance view; its constructor only loads the XAML-defined content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings.GDataEula
{
    /// <summary>
    /// Interaction logic for GDataAcceptEulaView.xaml
    /// </summary>
    public partial class GDataAcceptEulaView : UserControl
    {
        public GDataAcceptEulaView()
        {
            InitializeComponent();
        }
    }
}
