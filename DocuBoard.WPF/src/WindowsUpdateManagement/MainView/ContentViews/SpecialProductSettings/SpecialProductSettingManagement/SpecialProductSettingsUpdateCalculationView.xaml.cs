/*
 * Code-behind that only loads the XAML of the affected-updates list; all data comes from its view
 * model.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement
{
    /// <summary>
    /// Interaktionslogik für SpecialProductSettingsUpdateCalculationView.xaml
    /// </summary>
    public partial class SpecialProductSettingsUpdateCalculationView : UserControl
    {
        public SpecialProductSettingsUpdateCalculationView()
        {
            InitializeComponent();
        }
    }
}
