/*
 * Code-behind that only loads the XAML layout of the mobile recipient dialog and adds no logic of
 * its own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs
{
    /// <summary>
    /// Interaction logic for AddNewMobileRecipientView.xaml
    /// </summary>
    public partial class AddNewMobileRecipientView : UserControl
    {
        #region constructor

        public AddNewMobileRecipientView()
        {
            InitializeComponent();
        }

        #endregion constructor
    }
}
