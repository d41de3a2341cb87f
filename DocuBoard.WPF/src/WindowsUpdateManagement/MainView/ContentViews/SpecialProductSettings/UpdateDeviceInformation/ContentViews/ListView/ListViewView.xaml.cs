/*
 * Code-behind with no logic of its own: the constructor only loads the layout declared in the
 * matching XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.ContentViews.ListView
{
    /// <summary>
    /// Interaktionslogik für ListViewView.xaml
    /// </summary>
    public partial class ListViewView : UserControl
    {
        public ListViewView()
        {
            InitializeComponent();
        }
    }
}
