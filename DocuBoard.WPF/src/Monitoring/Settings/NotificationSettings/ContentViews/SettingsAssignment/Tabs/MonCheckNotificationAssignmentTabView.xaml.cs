/*
 * Code-behind for the check-type assignment tab. Its only behaviour is that pressing Delete in a
 * ComboBoxEdit clears the setting chosen for that row.
 */
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs
{
    /// <summary>
    /// Interaction logic for MonCheckNotificationAssignmentTabView.xaml
    /// </summary>
    public partial class MonCheckNotificationAssignmentTabView : UserControl
    {
        public MonCheckNotificationAssignmentTabView()
        {
            InitializeComponent();
        }

        private void UIElement_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Delete)
            {
                return;
            }

            // Keys raised by any element other than a ComboBoxEdit are ignored.
            var comboBox = sender as ComboBoxEdit;
            if (comboBox == null)
            {
                return;
            }

            // The row model comes from the combo box's DataContext. For any other context nothing
            // happens.
            var item = comboBox.DataContext as MonCheckNotificationChecktypeSettingAssignmentModel;
            if (item != null)
            {
                // The command runs with a null parameter, and CanExecute is not consulted first.
                item.ClearSelectedSettingCommand.Execute(null);
            }
        }
    }
}
