/*
 * Code-behind that only loads the XAML layout of the new template dialog and adds no logic of its
 * own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs
{
    /// <summary>
    /// Interaction logic for AddNewNotificationSettingView.xaml
    /// </summary>
    public partial class AddNewNotificationSettingView : UserControl
    {
        #region constructor

        public AddNewNotificationSettingView()
        {
            InitializeComponent();
        }

        #endregion constructor
    }
}
