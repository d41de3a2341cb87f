using System;
using System.Collections.Generic;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview
{
    /// <summary>
    /// Container for all CheckResults of a device, and the needed params.
    /// </summary>
    public class DeviceContentContainer : PropertyChangedBase
    {
        /// <summary>
        /// The reference to the device of this container.
        /// </summary>
        public int DeviceI3D { get; set; }

        /// <summary>
        /// The guid of the device used for grouping the check results.
        /// </summary>
        public Guid? DeviceGuid { get; set; }

        /// <summary>
        /// The time of the last contact with the device of this container.
        /// </summary>
        public DateTime? LastContact { get; set; }
        /// <summary>
        /// The Name of the device of this container.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The CheckResults of this device.
        /// </summary>
        public List<CheckWithResult> CheckWithResults { get; set; }

        /// <summary>
        /// The device class of the device.
        /// </summary>
        public string DeviceClass { get; set; }

        /// <summary>
        /// The device service status.
        /// </summary>
        private ServiceWorkStatusType _serviceWorkStatusType;
        /// <summary>
        /// Set raises a change notification so bindings update when the status changes, unlike the
        /// plain auto-properties.
        /// </summary>
        public ServiceWorkStatusType ServiceWorkStatusType
        {
            get { return _serviceWorkStatusType; }
            set
            {
                Set(ref _serviceWorkStatusType, value);
            }
        }

        /// <summary>
        /// Customer and site data are duplicated on each device so the container can be grouped
        /// without a separate customer lookup.
        /// </summary>
        public int CustomerI3D { get; set; }
        public string CustomerName { get; set; }
        public string CustomerSiteName { get; set; }
        /// <summary>
        /// Null when the device has no customer site.
        /// </summary>
        public int? CustomerSiteI3D { get; set; }
    }
}
