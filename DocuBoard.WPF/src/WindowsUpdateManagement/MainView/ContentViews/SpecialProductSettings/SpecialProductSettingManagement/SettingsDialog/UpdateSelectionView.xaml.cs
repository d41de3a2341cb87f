/*
 * Code-behind that only loads the XAML of the update selection dialog; its view model supplies all
 * behavior.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement.SettingsDialog
{
    /// <summary>
    /// Interaktionslogik für UpdateSelectionView.xaml
    /// </summary>
    public partial class UpdateSelectionView : UserControl
    {
        public UpdateSelectionView()
        {
            InitializeComponent();
        }
    }
}
