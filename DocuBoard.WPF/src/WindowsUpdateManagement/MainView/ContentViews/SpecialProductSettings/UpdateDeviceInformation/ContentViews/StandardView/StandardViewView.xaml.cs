/*
 * Code-behind for a WPF user control; its constructor only loads the layout defined in the
 * matching XAML and adds no logic of its own.
 */
using System.Windows.Controls;


namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.ContentViews.StandardView
{
    /// <summary>
    /// Interaktionslogik für StandardViewView.xaml
    /// </summary>
    public partial class StandardViewView : UserControl
    {
        public StandardViewView()
        {
            InitializeComponent();
        }
    }
}
