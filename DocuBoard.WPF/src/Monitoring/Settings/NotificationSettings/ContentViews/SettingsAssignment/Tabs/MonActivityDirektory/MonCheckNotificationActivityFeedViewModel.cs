/*
 * Caliburn.Micro screen holding the activity-feed notification assignments for one customer and
 * optional site. Initialize stores the customer and site and appends the available settings. It
 * then narrows the incoming assignments to that customer and site. Finally it hands both lists to
 * NotificationActifityFeedHelper to build one bindable row per activity kind.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Core.Extensions;

using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.MonActivityFeed;
using DevExpress.Xpf.LayoutControl;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Helper;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;
using Newtonsoft.Json.Converters;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs.MonActivityDirektory;

public class MonCheckNotificationActivityFeedViewModel : Screen
{
    private BindableCollection<MonCheckNotificationChecktypeSettingActifityFeedModel> _activityKindSettingAssignments;
    private ObservableCollection<MonCheckNotificationSettingDTO> _notificationSettings;
    public MonCheckNotificationActivityFeedViewModel()
    {
        ActivityKindSettingAssignments = new BindableCollection<MonCheckNotificationChecktypeSettingActifityFeedModel>();
        NotificationAssignments = new List<MonActivityFeedNotificationSettingCustomerAssignmentDTO>();
        NotificationSettings = new ObservableCollection<MonCheckNotificationSettingDTO>();
    }

    public BindableCollection<MonCheckNotificationChecktypeSettingActifityFeedModel> ActivityKindSettingAssignments
    {
        get => _activityKindSettingAssignments;
        set => Set(ref _activityKindSettingAssignments, value);
    }

    /// <summary>
    /// Holds the assignments kept by SetNotificationAssignments, which appends to this list. It is
    /// the input for row building.
    /// </summary>
    public List<MonActivityFeedNotificationSettingCustomerAssignmentDTO> NotificationAssignments { get; set; }
    public ObservableCollection<MonCheckNotificationSettingDTO> NotificationSettings
    {
        get => _notificationSettings;
        set => Set(ref _notificationSettings, value);
    }

    public int CustomerI3D { get; set; }
    public int? CustomerSiteI3D { get; set; }

    /// <summary>
    /// Only the rows are cleared here, while NotificationSettings and NotificationAssignments are
    /// appended to. The settings must be loaded before the helper call, because rows resolve their
    /// setting ids against them.
    /// </summary>
    public void Initialize(int customerI3D, int? customerSiteI3D, List<MonCheckNotificationSettingDTO> allNotificationSettings, List<MonActivityFeedNotificationSettingCustomerAssignmentDTO> allNotificationAssignments)
    {
        ActivityKindSettingAssignments.Clear();

        CustomerI3D = customerI3D;
        CustomerSiteI3D = customerSiteI3D;
        
        NotificationSettings.AddRange(allNotificationSettings);

        SetNotificationAssignments(allNotificationAssignments);

        // The helper filters again by customer and site, so the two filters combine. Example:
        // customer 0 with site null keeps every assignment here, but the helper then matches only
        // assignments whose customer and site are both null.
        var newAssignments = NotificationActifityFeedHelper.CreateListWithSpecifiedCheckTypes(NotificationAssignments.ToList(),NotificationSettings.ToList() , CustomerI3D, CustomerSiteI3D);
        
        ActivityKindSettingAssignments.AddRange(newAssignments);
        
    }

    /// <summary>
    /// Keeps nothing for a null or empty input. With no site, customer 0 keeps all assignments and
    /// any other customer keeps only its own. With a site set, both customer and site must match.
    /// </summary>
    private void SetNotificationAssignments(List<MonActivityFeedNotificationSettingCustomerAssignmentDTO> allNotificationAssignments)
    {
        if (!allNotificationAssignments.EmptyIfNull().Any())
            return;
        
        if (CustomerSiteI3D is null)
        {
            if(CustomerI3D == 0)
                NotificationAssignments.AddRange(allNotificationAssignments);
            else
                NotificationAssignments.AddRange(allNotificationAssignments
                    .Where(x => x.CustomerI3D == CustomerI3D));

            return;
        }
        
        NotificationAssignments.AddRange(allNotificationAssignments
            .Where(x => x.CustomerI3D == CustomerI3D && x.CustomerSiteI3D == CustomerSiteI3D));
    }
}
