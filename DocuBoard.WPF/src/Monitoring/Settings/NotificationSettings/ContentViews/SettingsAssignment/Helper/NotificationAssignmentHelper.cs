/*
 * Builds the per-check-type notification grid rows for one device type. FilterCheckTypes first
 * picks the check types that apply to the device. Each of them becomes one row holding the device
 * type and the setting assigned for the given customer and site, or no setting. Assignments match
 * on customer, site, device type and check type. Their setting id is resolved against the settings
 * list, and rows are kept ordered by check type name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.MonActivityFeed;
using DevExpress.Xpf.Editors;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;
using Newtonsoft.Json.Converters;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Helper;

public static class NotificationAssignmentHelper
{
    /// <summary>
    /// Returns one row per applicable check type. Each row carries SelectedSetting, or null when no
    /// assignment exists or its setting id is not found in notificationSettings. Null entries in
    /// either input list are skipped by the lookups.
    /// </summary>
    public static List<MonCheckNotificationChecktypeSettingAssignmentModel> CreateListWithSpecifiedCheckTypes(MonCheckDeviceType deviceType
        , List<MonCheckNotificationSettingCustomerAssignmentDTO> notificationAssignmentsDTO, List<MonCheckNotificationSettingDTO> notificationSettings, int? customerI3D, int? customerSiteI3D)
    {
        // Customer 0 or null both become a null filter, so they select only assignments stored
        // without a customer.
        int? filterCustomerI3D = null;
        if (customerI3D != null && customerI3D != 0)
            filterCustomerI3D = customerI3D;

        var newList = new List<MonCheckNotificationChecktypeSettingAssignmentModel>();
        // An unlisted device type yields an empty list, so the method then returns no rows.
        var checkTypes = FilterCheckTypes(deviceType);

        foreach (var checktype in checkTypes)
        {
            // The device type must match too, so an assignment made for another device type with
            // the same check type is not picked up. When several match, only the first one is
            // used.
            var assignment = notificationAssignmentsDTO.FirstOrDefault(x => x is not null && x.CustomerI3D == filterCustomerI3D && x.CustomerSiteI3D == customerSiteI3D && x.DeviceType == deviceType && x.CheckType == checktype);
            
            var newAssignment = new MonCheckNotificationChecktypeSettingAssignmentModel();
            if (assignment is not null)
            {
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

            newAssignment.CheckType = checktype;
            newAssignment.DeviceType = deviceType;
            // Sorted by the check type's name text, so the display order differs from the order
            // FilterCheckTypes lists them in.
            newList.AddSorted(newAssignment, prop => prop.CheckType.ToString());
        }
        
        return newList;
    }

    /// <summary>
    /// Maps a device type to the check types offered for it; each call returns a new list.
    /// </summary>
    private static List<MonCheckType> FilterCheckTypes(MonCheckDeviceType deviceType)
    {
        List<MonCheckType> result;

        switch (deviceType)
        {
            // Unknown offers every MonCheckType value.
            case MonCheckDeviceType.Unknown:
                result = Enum.GetValues(typeof(MonCheckType)).Cast<MonCheckType>().ToList();
                break;
            // Linux offers every value except TPlayerFan.
            case MonCheckDeviceType.Linux:
                result = Enum.GetValues(typeof(MonCheckType)).Cast<MonCheckType>().ToList();
                result.Remove(MonCheckType.TPlayerFan);
                break;
            // Printer, Switch and Firewall get short fixed lists of three, two and two types.
            case MonCheckDeviceType.Printer:
                result = new List<MonCheckType>();
                result.Add(MonCheckType.CPUUsage);
                result.Add(MonCheckType.MemoryUsage);
                result.Add(MonCheckType.PingResponseTimeMS);
                break;
            case MonCheckDeviceType.Switch:
                result = new List<MonCheckType>();
                result.Add(MonCheckType.CPUUsage);
                result.Add(MonCheckType.DeviceUptime);
                break;
            case MonCheckDeviceType.Firewall:
                result = new List<MonCheckType>();
                result.Add(MonCheckType.CPUUsage);
                result.Add(MonCheckType.Ping);
                break;
            // Windows gets eleven types, including TPlayerFan and Process_Count, which
            // WindowsServer does not have. WindowsServer has ServiceStatus instead.
            case MonCheckDeviceType.Windows:
                result = new List<MonCheckType>();
                result.Add(MonCheckType.AccountState);
                result.Add(MonCheckType.DiskUsage);
                result.Add(MonCheckType.PingResponseTimeMS);
                result.Add(MonCheckType.TPlayerFan);
                result.Add(MonCheckType.CPUUsage);
                result.Add(MonCheckType.MemoryUsage);
                result.Add(MonCheckType.ElementStatus);
                result.Add(MonCheckType.Process_Count);
                result.Add(MonCheckType.WinUpdate_History);
                result.Add(MonCheckType.TraceRoute);
                result.Add(MonCheckType.Ping);
                break;
            case MonCheckDeviceType.WindowsServer:
                result = new List<MonCheckType>();
                result.Add(MonCheckType.AccountState);
                result.Add(MonCheckType.DiskUsage);
                result.Add(MonCheckType.PingResponseTimeMS);
                result.Add(MonCheckType.CPUUsage);
                result.Add(MonCheckType.ServiceStatus);
                result.Add(MonCheckType.MemoryUsage);
                result.Add(MonCheckType.ElementStatus);
                result.Add(MonCheckType.WinUpdate_History);
                result.Add(MonCheckType.Ping);
                result.Add(MonCheckType.TraceRoute);
                break;
            // Any device type without a case here offers no check types.
            default:
                result = new List<MonCheckType>();
                break;
        }

        return result;
    }
}
