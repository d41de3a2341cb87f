/*
 * Read-only bundle of a push-notification token with the employee and app user it belongs to,
 * fixed in the constructor and shown through DisplayName.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;

public class MonCheckNotificationMobileDeviceModel
{
    public ZenvirixMobilePhonePushNotificationTokenDTO PhoneToken { get; }
    public Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO Employee { get; }
    public Bradefen.Data.WebServices.Administration.AppUserDTO User { get; }
    
    public string DisplayName
    {
        // The null-conditional gives null for a missing part, and string concatenation treats null
        // as empty. A missing employee therefore gives "DeviceName - ", and both missing give " -
        // ".
        get => PhoneToken?.DeviceName + " - " + Employee?.FullName;
    }

    public MonCheckNotificationMobileDeviceModel(ZenvirixMobilePhonePushNotificationTokenDTO phoneToken, Bradefen.Data.WebServices.Administration.Employees.EmployeePreviewDTO employee, Bradefen.Data.WebServices.Administration.AppUserDTO user)
    {
        PhoneToken = phoneToken;
        Employee = employee;
        User = user;
    }
}
