/*
 * Code-behind that only loads the XAML layout of the mail recipient dialog and adds no logic of
 * its own.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration.Dialogs
{
    /// <summary>
    /// Interaction logic for AddNewMailRecipientView.xaml
    /// </summary>
    public partial class AddNewMailRecipientView : UserControl
    {
        #region constructor

        public AddNewMailRecipientView()
        {
            InitializeComponent();
        }

        #endregion constructor
    }
}
