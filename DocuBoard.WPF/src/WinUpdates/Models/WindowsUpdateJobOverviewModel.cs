/*
 * Editable overview row for a Windows update job. The constructor copies ids, state and execution
 * flags from a WindowsUpdateJobDTO, takes display names for customer, site, device and update from
 * the caller, and folds the two execution flags into one ExecutionType. A view can then change
 * ExecutionType, ScheduledExecution or RebootAfterExecution through the notifying properties.
 * ToDto turns the row back into a job DTO, deriving the flags from ExecutionType rather than from
 * the stored ExecuteInstant and ExecuteOnPolicy.
 */
using System;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class WindowsUpdateJobOverviewModel : PropertyChangedBase
    {
        private string _customerName;
        private string _customerSiteName;
        private int _deviceI3D;
        private string _deviceName;
        private bool _executeInstant;
        private bool _executeOnPolicy;

        /// <summary>
        /// ExecutionType is the single choice ToDto reads; changing it does not update
        /// ExecuteInstant or ExecuteOnPolicy, which keep their values from the DTO.
        /// </summary>
        private ExecutionType _executionType;

        private long _jobI3D;
        private bool _rebootAfterExecution;
        /// <summary>
        /// Null means the job carries no scheduled time.
        /// </summary>
        private DateTime? _scheduledExecution;
        private WindowsUpdateJobState _state;
        private string _updateId;
        private string _updateTitle;

        /// <summary>
        /// The four name arguments are stored as given, null included; ids, state and flags come
        /// only from the job.
        /// </summary>
        public WindowsUpdateJobOverviewModel(WindowsUpdateJobDTO job, string customerName, string customerSiteName,
            string deviceName, string updateTitle)
        {
            CustomerName = customerName;
            CustomerSiteName = customerSiteName;
            DeviceName = deviceName;
            UpdateTitle = updateTitle;
            JobI3D = job.I3D;
            UpdateID = job.UpdateID;
            DeviceI3D = job.DeviceI3D;
            State = job.State;
            ExecuteInstant = job.ExecuteInstant;
            ExecuteOnPolicy = job.ExecuteOnPolicy;
            ScheduledExecution = job.ScheduledExecution;
            RebootAfterExecution = job.RebootAfterExecution;

            // ExecuteInstant wins over ExecuteOnPolicy: flags (true, true) give Instant, (false,
            // true) give OnPolicy, and (false, false) give Scheduled even when ScheduledExecution
            // is null.
            if (ExecuteInstant)
                ExecutionType = ExecutionType.Instant;
            else
                ExecutionType = ExecuteOnPolicy ? ExecutionType.OnPolicy : ExecutionType.Scheduled;
        }

        public string CustomerName
        {
                            get => _customerName;
                set => Set(ref _customerName, value);
        }

        public string CustomerSiteName
        {
                            get => _customerSiteName;
                set => Set(ref _customerSiteName, value);
        }

        public string DeviceName
        {
                            get => _deviceName;
                set => Set(ref _deviceName, value);
        }

        public string UpdateTitle
        {
                            get => _updateTitle;
                set => Set(ref _updateTitle, value);
        }

        public long JobI3D
        {
                            get => _jobI3D;
                set => Set(ref _jobI3D, value);
        }

        public string UpdateID
        {
                            get => _updateId;
                set => Set(ref _updateId, value);
        }

        public int DeviceI3D
        {
                            get => _deviceI3D;
                set => Set(ref _deviceI3D, value);
        }

        public WindowsUpdateJobState State
        {
                            get => _state;
                set => Set(ref _state, value);
        }

        public bool ExecuteInstant
        {
                            get => _executeInstant;
                set => Set(ref _executeInstant, value);
        }

        public bool ExecuteOnPolicy
        {
                            get => _executeOnPolicy;
                set => Set(ref _executeOnPolicy, value);
        }

        public DateTime? ScheduledExecution
        {
                            get => _scheduledExecution;
                set => Set(ref _scheduledExecution, value);
        }

        public bool RebootAfterExecution
        {
                            get => _rebootAfterExecution;
                set => Set(ref _rebootAfterExecution, value);
        }

        public ExecutionType ExecutionType
        {
                            get => _executionType;
                set => Set(ref _executionType, value);
        }

        /// <summary>
        /// Builds a new DTO from the row's current values; at most one of ExecuteInstant and
        /// ExecuteOnPolicy comes out true, and the time is kept only for Scheduled, so a row
        /// switched from Scheduled to Instant sends a null ScheduledExecution.
        /// </summary>
        public WindowsUpdateJobDTO ToDto()
        {
            // State is always Planned whatever the row's State holds, and the four display names
            // are not carried into the DTO.
            var job = new WindowsUpdateJobDTO
            {
                I3D = JobI3D,
                UpdateID = UpdateID,
                DeviceI3D = DeviceI3D,
                ExecuteInstant = ExecutionType == ExecutionType.Instant,
                ExecuteOnPolicy = ExecutionType == ExecutionType.OnPolicy,
                ScheduledExecution = ExecutionType == ExecutionType.Scheduled ? ScheduledExecution : null,
                RebootAfterExecution = RebootAfterExecution,
                State = WindowsUpdateJobState.Planned
            };

            return job;
        }
    }
}
