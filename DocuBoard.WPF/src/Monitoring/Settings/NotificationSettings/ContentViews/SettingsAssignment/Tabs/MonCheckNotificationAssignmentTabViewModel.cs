/*
 * Holds the rows for one device-type tab, each row pairing a check type with a notification
 * setting. Initialize stores the device type and the customer or site scope, then appends every
 * setting passed in. It keeps only the assignments that fit that scope and passes both lists to
 * NotificationAssignmentHelper, which builds the rows. Only CheckTypeSettingAssignments is cleared
 * on each call. NotificationSettings and NotificationAssignments keep growing, so calling
 * Initialize again on the same instance appends to them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Helper;
using DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsAssignment.Tabs
{
    public class MonCheckNotificationAssignmentTabViewModel : Screen
    {
        /// <summary>
        /// Set in Initialize before SetNotificationAssignments runs, because every filter there
        /// compares against it.
        /// </summary>
        private MonCheckDeviceType _deviceType;

        /// <summary>
        /// The collections are created here so that Initialize can AddRange into them without null
        /// checks.
        /// </summary>
        public MonCheckNotificationAssignmentTabViewModel()
        {
            CheckTypeSettingAssignments = new BindableCollection<MonCheckNotificationChecktypeSettingAssignmentModel>();
            NotificationAssignments = new List<MonCheckNotificationSettingCustomerAssignmentDTO>();
            NotificationSettings = new ObservableCollection<MonCheckNotificationSettingDTO>();
        }

        public BindableCollection<MonCheckNotificationChecktypeSettingAssignmentModel> CheckTypeSettingAssignments
        {
            get => _checkTypeSettingAssignments;
            set => Set(ref _checkTypeSettingAssignments, value);
        }

        private BindableCollection<MonCheckNotificationChecktypeSettingAssignmentModel> _checkTypeSettingAssignments;

        /// <summary>
        /// A plain List with no change notification. It is only filled through
        /// SetNotificationAssignments.
        /// </summary>
        public List<MonCheckNotificationSettingCustomerAssignmentDTO> NotificationAssignments { get; set; }

        public ObservableCollection<MonCheckNotificationSettingDTO> NotificationSettings
        {
            get => _notificationSettings;
            set => Set(ref _notificationSettings, value);
        }

        private ObservableCollection<MonCheckNotificationSettingDTO> _notificationSettings;

        /// <summary>
        /// Together with CustomerSiteI3D this picks the scope. A CustomerI3D of 0 with no site
        /// means all customers.
        /// </summary>
        public int CustomerI3D { get; set; }
        public int? CustomerSiteI3D { get; set; }

        public void Initialize(MonCheckDeviceType deviceType, int customerI3D, int? customerSiteI3D, List<MonCheckNotificationSettingDTO> allNotificationSettings, List<MonCheckNotificationSettingCustomerAssignmentDTO> allNotificationAssignments)
        {
            CheckTypeSettingAssignments.Clear();
            // These three assignments must come before SetNotificationAssignments, which reads all
            // of them.
            _deviceType = deviceType;
            CustomerI3D = customerI3D;
            CustomerSiteI3D = customerSiteI3D;
            NotificationSettings.AddRange(allNotificationSettings);
            SetNotificationAssignments(allNotificationAssignments);

            // The helper receives ToList copies, so changes it makes to those lists do not reach
            // the properties.
            var list
                = NotificationAssignmentHelper.CreateListWithSpecifiedCheckTypes(deviceType, NotificationAssignments.ToList(), NotificationSettings.ToList(), CustomerI3D, CustomerSiteI3D);

            CheckTypeSettingAssignments.AddRange(list);
        }

        /// <summary>
        /// Worked scopes, always also matching _deviceType: site null and customer 0 keeps every
        /// assignment; site null and customer 5 keeps every assignment of customer 5, whatever its
        /// site; site 7 and customer 5 keeps only those with customer 5 and site 7.
        /// </summary>
        private void SetNotificationAssignments(List<MonCheckNotificationSettingCustomerAssignmentDTO> allNotificationAssignments)
        {
            // When the incoming list has no items, NotificationAssignments stays as it is.
            if (!allNotificationAssignments.EmptyIfNull().Any())
            {
                return;
            }
            if (!CustomerSiteI3D.HasValue)
            {
                if (CustomerI3D == 0)
                {
                    NotificationAssignments.AddRange(allNotificationAssignments.Where(x => x.DeviceType == _deviceType));
                    return;
                }
                NotificationAssignments.AddRange(allNotificationAssignments.Where(x => x.CustomerI3D == CustomerI3D && x.DeviceType == _deviceType));
                return;
            }

            // Both sides are int?, so only an exact site match passes, and assignments with no
            // site are dropped.
            NotificationAssignments.AddRange(allNotificationAssignments.Where(x => x.CustomerI3D == CustomerI3D && x.CustomerSiteI3D == CustomerSiteI3D && x.DeviceType == _deviceType));
        }
    }
}
