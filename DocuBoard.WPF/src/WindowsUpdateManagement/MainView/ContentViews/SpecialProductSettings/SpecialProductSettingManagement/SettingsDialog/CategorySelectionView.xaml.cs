/*
 * Code-behind that only loads the XAML of the category selection dialog; its view model supplies
 * all behavior.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement.SettingsDialog
{
    /// <summary>
    /// Interaktionslogik für CategorySelectionView.xaml
    /// </summary>
    public partial class CategorySelectionView : UserControl
    {
        public CategorySelectionView()
        {
            InitializeComponent();
        }
    }
}
