/*
 * Code-behind for the activity-feed assignment view: pressing Delete in a ComboBoxEdit clears that
 * row's chosen setting. It does this by running ClearSelectedSettingCommand on the row's model.
 * Other keys and other senders are ignored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;

using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs.MonActivityDirektory;

/// <summary>
/// Interaktionslogik für MonCheckNotificationActivityFeedView.xaml
/// </summary>
public partial class MonCheckNotificationActivityFeedView
{
    public MonCheckNotificationActivityFeedView()
    {
        InitializeComponent();
    }

    private void UIElement_OnKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Delete)
            return;

        if ((sender as ComboBoxEdit) is not { } comboBoxInputPart)
            return;

        // Only a DataContext of type MonCheckNotificationChecktypeSettingAssignmentModel is acted
        // on; for any other data context the key press does nothing.
        if (comboBoxInputPart.DataContext is MonCheckNotificationChecktypeSettingAssignmentModel item)
            item.ClearSelectedSettingCommand.Execute(null);
    }
}
