using System;
using Bradefen.Controls.MyDay.Controls.Scheduler;
using Bradefen.Controls.MyDay.Interfaces;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Interfaces.MyDay;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using DevExpress.Mvvm;

namespace Bradefen.Controls.MyDay.WorkItems
{
    /// <summary>
    /// One entry of an employee's day, edited on its own fields and written back to the DTO by
    /// SaveToDTO.
    /// </summary>
    public class MyDayWorkItemViewModel : BindableBase, ISchedulerWorkItem
    {
        private readonly IMyDayDialogManager _dialogManager;
        private readonly IMyDayConnector _connector;
        private readonly AsyncCommand _reloadCommand;
        private readonly DateTime _day;
        private DateTime _startTime;
        private DateTime _endTime;
        private TimeSpan? _breakTime;
        private string _caption;
        private string _descriptionRtf;
        private MyDayWorkItemType _type;
        private bool _isReadOnly;

        public MyDayWorkItemDTO WorkItem { get; private set; }
        public EmployeePreviewDTO Employee { get; private set; }
        public MyDayTimeSettingsViewModel TimeSettings { get; }
        public bool IsShownInTimeLine { get; }

        public int I3D => WorkItem.I3D;

        public DateTime StartTime
        {
            get => _startTime;
            set => SetProperty(ref _startTime, value, nameof(StartTime), () => RaisePropertyChanged(nameof(Duration)));
        }

        public DateTime EndTime
        {
            get => _endTime;
            set => SetProperty(ref _endTime, value, nameof(EndTime), () => RaisePropertyChanged(nameof(Duration)));
        }

        public TimeSpan Duration => EndTime - StartTime;

        public TimeSpan? BreakTime
        {
            get => _breakTime;
            set => SetProperty(ref _breakTime, value, nameof(BreakTime));
        }

        /// <summary>
        /// An entry is never drawn shorter than a quarter of an hour after its start.
        /// </summary>
        public TimeSpan? MinimumEndTime => StartTime.TimeOfDay.Add(TimeSpan.FromMinutes(15));

        public string Caption
        {
            get => _caption;
            set => SetProperty(ref _caption, value, nameof(Caption));
        }

        public string DescriptionRTF
        {
            get => _descriptionRtf;
            set => SetProperty(ref _descriptionRtf, value, nameof(DescriptionRTF));
        }

        public MyDayWorkItemType Type
        {
            get => _type;
            set => SetProperty(ref _type, value, nameof(Type));
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set => SetProperty(ref _isReadOnly, value, nameof(IsReadOnly));
        }

        public bool IsConnectedToHelpdesk => WorkItem.ConnectedHelpdeskI3D.HasValue;
        public bool IsConnectedToHelpdeskTimer => WorkItem.ConnectedHelpdeskTimer != null;

        public MyDayWorkItemViewModel(IMyDayDialogManager dialogManager, IMyDayConnector connector, AsyncCommand reloadCommand, MyDayWorkItemDTO workItem, EmployeePreviewDTO employee, MyDayTimeSettingsViewModel timeSettings, DateTime day, bool isShownInTimeLine)
        {
            _dialogManager = dialogManager;
            _connector = connector;
            _reloadCommand = reloadCommand;
            _day = day;
            Employee = employee;
            TimeSettings = timeSettings;
            IsShownInTimeLine = isShownInTimeLine;
            LoadFromDTO(workItem);
        }

        public void LoadFromDTO(MyDayWorkItemDTO workItem, EmployeePreviewDTO employee = null)
        {
            WorkItem = workItem;
            Employee = employee ?? Employee;
            StartTime = workItem.StartTime;
            EndTime = workItem.EndTime;
            BreakTime = workItem.BreakTime;
            Caption = workItem.Caption;
            DescriptionRTF = workItem.DescriptionRTF;
            Type = workItem.Type;
            OnPropertiesChanged();
        }

        public MyDayWorkItemDTO SaveToDTO()
        {
            WorkItem.StartTime = StartTime;
            WorkItem.EndTime = EndTime;
            WorkItem.BreakTime = BreakTime;
            WorkItem.Caption = Caption;
            WorkItem.DescriptionRTF = DescriptionRTF;
            WorkItem.Type = Type;
            return WorkItem;
        }

        /// <summary>
        /// Raises the derived values after the DTO or the fields were replaced.
        /// </summary>
        public void OnPropertiesChanged()
        {
            RaisePropertyChanged(nameof(I3D));
            RaisePropertyChanged(nameof(Duration));
            RaisePropertyChanged(nameof(IsConnectedToHelpdesk));
            RaisePropertyChanged(nameof(IsConnectedToHelpdeskTimer));
        }
    }
}
