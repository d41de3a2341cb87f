/*
 * Code-behind that only loads the XAML layout of the helpdesk employee dialog and adds no logic of
 * its own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs
{
    /// <summary>
    /// Interaction logic for AddNewHelpdeskEmployeeView.xaml
    /// </summary>
    public partial class AddNewHelpdeskEmployeeView : UserControl
    {
        #region constructor

        public AddNewHelpdeskEmployeeView()
        {
            InitializeComponent();
        }

        #endregion constructor
    }
}
