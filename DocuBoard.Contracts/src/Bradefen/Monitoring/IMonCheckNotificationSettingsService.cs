using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.MonActivityFeed;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Notification;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    /// <summary>
    /// Contract for the MonCheckNotificationSettings service.
    /// </summary>
    public interface IMonCheckNotificationSettingsService
    {
        #region MonCheckNotificationSettings

        /// <summary>
        /// Gets the check notification settings.
        /// </summary>
        Task<Result<List<MonCheckNotificationSettingDTO>>> GetNotificationSettings(MonCheckNotificationSettingsFilter filter);

        /// <summary>
        /// Saves or updates the given check notification settings.
        /// </summary>
        Task<Result<List<MonCheckNotificationSettingDTO>>> SaveOrUpdateNotificationSettings(List<MonCheckNotificationSettingDTO> listToSave);

        /// <summary>
        /// Deletes the setting with the given filter.
        /// </summary>
        Task<Result<List<int>>> DeleteNotificationSettings(MonCheckNotificationSettingsFilter filter);

        #endregion MonCheckNotificationSettings

        #region MonCheckNotificationSettings_CustomerAssignments

        /// <summary>
        /// Gets the check notification settings customer assignments.
        /// </summary>
        Task<Result<List<MonCheckNotificationSettingCustomerAssignmentDTO>>> GetMonCheckNotificationSettingsCustomerAssignments(MonCheckNotificationSettingsCustomerAssignmentsFilter filter);

        /// <summary>
        /// Saves or updates the given check notification settings customer assignments.
        /// </summary>
        Task<Result<List<MonCheckNotificationSettingCustomerAssignmentDTO>>> SaveOrUpdateMonCheckNotificationSettingsCustomerAssignments(
            List<MonCheckNotificationSettingCustomerAssignmentDTO> listToSave);

        /// <summary>
        /// Deletes the check notification settings customer assignments with the given filter.
        /// </summary>
        Task<Result<List<int>>> DeleteMonCheckNotificationSettingsCustomerAssignments(MonCheckNotificationSettingsCustomerAssignmentsFilter filter);

        #endregion MonCheckNotificationSettings_CustomerAssignments

        #region MonCheckNotificationSettings_HelpdeskSettings

        /// <summary>
        /// Gets the check notification settings helpdesk settings.
        /// </summary>
        Task<Result<List<MonCheckNotificationHelpdeskSettingDTO>>> GetMonCheckNotificationHelpdeskSettings(MonCheckNotificationHelpdeskSettingsFilter filter);

        /// <summary>
        /// Saves or updates the given check notification settings helpdesk settings.
        /// </summary>
        Task<Result<List<MonCheckNotificationHelpdeskSettingDTO>>> SaveOrUpdateMonCheckNotificationHelpdeskSettings(
            List<MonCheckNotificationHelpdeskSettingDTO> listToSave);

        /// <summary>
        /// Deletes the check notification settings helpdesk settings with the given filter.
        /// </summary>
        Task<Result<List<int>>> DeleteMonCheckNotificationHelpdeskSettings(MonCheckNotificationHelpdeskSettingsFilter filter);

        #endregion MonCheckNotificationSettings_HelpdeskSettings

        #region MonCheckNotificationSettings_HelpdeskEmployeeAssignments

        /// <summary>
        /// Gets the check notification settings helpdesk settings employee assignments.
        /// </summary>
        Task<Result<List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO>>> GetMonCheckNotificationHelpdeskSettingsEmployeeAssignments(
            MonCheckNotificationHelpdeskEmployeeAssignmentsFilter filter);

        /// <summary>
        /// Saves or updates the given check notification settings helpdesk settings employee assignments.
        /// </summary>
        Task<Result<List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO>>> SaveOrUpdateMonCheckNotificationHelpdeskSettingsEmployeeAssignments(
            List<MonCheckNotificationHelpdeskEmployeeAssignmentDTO> listToSave);

        /// <summary>
        /// Deletes the check notification settings helpdesk settings employee assignments with the given filter.
        /// </summary>
        Task<Result<List<int>>> DeleteMonCheckNotificationHelpdeskSettingsEmployeeAssignments(MonCheckNotificationHelpdeskEmployeeAssignmentsFilter filter);

        #endregion MonCheckNotificationSettings_HelpdeskEmployeeAssignments

        #region MonCheckNotificationSettings_EmailSetting

        /// <summary>
        /// Gets the check notification settings email settings.
        /// </summary>
        Task<Result<List<MonCheckNotificationEmailSettingDTO>>> GetMonCheckNotificationEmailSettings(MonCheckNotificationEmailSettingFilter filter);

        /// <summary>
        /// Saves or updates the given check notification settings email settings.
        /// </summary>
        Task<Result<List<MonCheckNotificationEmailSettingDTO>>> SaveOrUpdateMonCheckNotificationEmailSettings(
            List<MonCheckNotificationEmailSettingDTO> listToSave);

        /// <summary>
        /// Deletes the check notification settings email settings with the given filter.
        /// </summary>
        Task<Result<List<int>>> DeleteMonCheckNotificationEmailSettings(MonCheckNotificationEmailSettingFilter filter);

        #endregion MonCheckNotificationSettings_EmailSetting

        #region MonCheckNotificationSettings_EmailRecipients

        /// <summary>
        /// Gets the check notification settings email Recipients.
        /// </summary>
        Task<Result<List<MonCheckNotificationEmailRecipientDTO>>> GetMonCheckNotificationEmailRecipients(MonCheckNotificationEmailRecipientFilter filter);

        /// <summary>
        /// Saves or updates the given check notification settings email Recipients.
        /// </summary>
        Task<Result<List<MonCheckNotificationEmailRecipientDTO>>> SaveOrUpdateMonCheckNotificationEmailRecipients(
            List<MonCheckNotificationEmailRecipientDTO> listToSave);

        /// <summary>
        /// Deletes the check notification settings email Recipients with the given filter.
        /// </summary>
        Task<Result<List<int>>> DeleteMonCheckNotificationEmailRecipients(MonCheckNotificationEmailRecipientFilter filter);

        #endregion MonCheckNotificationSettings_EmailRecipients

        #region MonCheckNotificationSettings_ActivityFeeds

        /// <summary>
        /// Gets the check notification settings customer and all the checks of these customers
        /// </summary>
        Task<Result<List<MonActivityFeedNotificationSettingCustomerAssignmentDTO>>> GetMonActivityFeedNotificationAssignmentByFilter(
            MonActivityFeedNotificationSettingCustomerAssignmentFilter filter);

        /// <summary>
        /// Saves or updates the given check notification settings customer assignments.
        /// </summary>
        Task<Result<List<MonActivityFeedNotificationSettingCustomerAssignmentDTO>>> SaveOrUpdateMonActivityFeedNotificationAssignments(
            List<MonActivityFeedNotificationSettingCustomerAssignmentDTO> listToSave);

        /// <summary>
        /// Deletes the check notification settings customer assignments with the given filter.
        /// </summary>
        Task<Result> DeleteMonActivityFeedNotificationAssignments(MonActivityFeedNotificationSettingCustomerAssignmentFilter filter);

        #endregion MonCheckNotificationSettings_ActivityFeeds

        #region MonCheckNotificationSettings_MobilePush

        /// <summary>
        /// Gets the mobile push notification settings.
        /// </summary>
        Task<Result<List<MonCheckNotificationMobilePushSettingDTO>>> GetNotificationMobilePushSettings(MonCheckNotificationMobilePushSettingsFilter filter);

        /// <summary>
        /// Saves or updates the given mobile push notification settings.
        /// </summary>
        Task<Result<List<MonCheckNotificationMobilePushSettingDTO>>> SaveOrUpdateNotificationMobilePushSettings(List<MonCheckNotificationMobilePushSettingDTO> listToSave);

        /// <summary>
        /// Deletes the mobile push notification settings with the given filter.
        /// </summary>
        Task<Result<List<int>>> DeleteNotificationMobilePushSettings(MonCheckNotificationMobilePushSettingsFilter filter);

        #endregion MonCheckNotificationSettings_MobilePush

        #region MonCheckNotificationSettings_Mobile_PushDivces

        /// <summary>
        /// Gets the mobile push setting assigned devices.
        /// </summary>
        Task<Result<List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO>>> GetMobilePushSettingAssignedDevices(MonCheckNotificationMobilePushSettingAssignedDevicesFilter filter);

        /// <summary>
        /// Saves or updates the given mobile push setting assigned devices.
        /// </summary>
        Task<Result<List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO>>> SaveOrUpdateMobilePushSettingAssignedDevices(
            List<MonCheckNotificationMobilePushSettingAssignedDeviceDTO> listToSave);

        /// <summary>
        /// Deletes the mobile push setting assigned devices with the given filter.
        /// </summary>
        Task<Result<List<int>>> DeleteMobilePushSettingAssignedDevices(MonCheckNotificationMobilePushSettingAssignedDevicesFilter filter);

        #endregion MonCheckNotificationSettings_Mobile_PushDivces

        #region ZenvirixMobilePhonePushNotificationToken

        /// <summary>
        /// Gets the zenvirix mobile phone push notification tokens.
        /// </summary>
        Task<Result<List<ZenvirixMobilePhonePushNotificationTokenDTO>>> GetZenvirixMobilePhonePushNotificationTokens(
            ZenvirixMobilePhonePushNotificationTokensFilter filter);

        /// <summary>
        /// Saves or updates the given zenvirix mobile phone push notification tokens.
        /// </summary>
        Task<Result<List<ZenvirixMobilePhonePushNotificationTokenDTO>>> SaveOrUpdateZenvirixMobilePhonePushNotificationTokens(
            List<ZenvirixMobilePhonePushNotificationTokenDTO> tokens);

        #endregion ZenvirixMobilePhonePushNotificationToken

    }
}
