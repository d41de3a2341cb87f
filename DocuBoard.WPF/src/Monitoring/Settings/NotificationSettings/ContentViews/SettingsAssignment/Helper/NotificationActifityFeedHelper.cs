/*
 * Builds the activity-feed notification grid rows: one row per MonActivityKind value, each paired
 * with the notification setting assigned to that kind for one customer and site. Assignments are
 * matched on customer, site and activity kind, and their setting id is resolved against the
 * supplied settings list. Rows come back sorted through AddSorted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.MonActivityFeed;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;
using Newtonsoft.Json.Converters;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Helper;

public class NotificationActifityFeedHelper
{
    public static List<MonCheckNotificationChecktypeSettingActifityFeedModel> CreateListWithSpecifiedCheckTypes(
        List<MonActivityFeedNotificationSettingCustomerAssignmentDTO> notificationAssignmentsDTO, List<MonCheckNotificationSettingDTO> notificationSettings
        , int? customerI3D, int? customerSiteI3D)
    {
        // A customer id of 0 is treated like null, so customer 0 matches only assignments whose
        // CustomerI3D is null. A site of null likewise matches only assignments with a null site.
        int? filterCustomerI3D = null;
        if (customerI3D != null && customerI3D != 0)
            filterCustomerI3D = customerI3D;

        var newList = new List<MonCheckNotificationChecktypeSettingActifityFeedModel>();
        var monActivityKinds = Enum.GetValues(typeof(MonActivityKind)).Cast<MonActivityKind>().ToList();
        
        foreach (var activityKind in monActivityKinds)
        {
            // If several assignments match the same kind, only the first in list order is used.
            var assignment = notificationAssignmentsDTO.FirstOrDefault(x => x is not null && x.CustomerI3D == filterCustomerI3D && x.CustomerSiteI3D == customerSiteI3D && x.ActivityKind == activityKind);

            var newAssignment = new MonCheckNotificationChecktypeSettingActifityFeedModel();

            if (assignment is not null)
            {
                // An assignment whose setting id is absent from the settings list leaves the row
                // without a selection, the same as having no assignment.
                var selectedSetting = notificationSettings.FirstOrDefault(x => x is not null && x.I3D == assignment.NotificationSettingI3D);
                if (selectedSetting is not null)
                    newAssignment.SelectedSetting = selectedSetting;
                else
                    newAssignment.SelectedSetting = null;
            }
            else
            {
                newAssignment.SelectedSetting = null;
            }

            newAssignment.ActivityKind = activityKind;
            // The sort key is the enum member's name text, not its numeric value.
            newList.AddSorted(newAssignment, prop => prop.ActivityKind.ToString());
        }
        
        return newList;
    }
}
