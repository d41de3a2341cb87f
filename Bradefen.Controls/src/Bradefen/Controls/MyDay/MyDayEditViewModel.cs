using System;
using System.Threading.Tasks;
using Bradefen.Controls.MyDay.Interfaces;
using Bradefen.Controls.MyDay.WorkItems;
using Bradefen.Data.WebServices.Sales.Support;
using DevExpress.Mvvm;

namespace Bradefen.Controls.MyDay
{
    /// <summary>
    /// Editor for one employee's day.
    /// </summary>
    public class MyDayEditViewModel : ViewModelBase
    {
        private readonly IMyDayConnector _connector;
        private readonly IMyDayDialogManager _dialogManager;
        private MyDayWorkItemViewModel _selectedWorkItem;
        private bool _isReadonly;

        public int EmployeeI3D { get; }
        public DateTime Day { get; }

        public MyDayWorkItemViewModel SelectedWorkItem
        {
            get => _selectedWorkItem;
            set => SetProperty(ref _selectedWorkItem, value, nameof(SelectedWorkItem));
        }

        public bool IsReadonly
        {
            get => _isReadonly;
            set => SetProperty(ref _isReadonly, value, nameof(IsReadonly));
        }

        public MyDayEditViewModel(IMyDayConnector connector, IMyDayDialogManager dialogManager, int employeeI3D, DateTime day)
        {
            _connector = connector;
            _dialogManager = dialogManager;
            EmployeeI3D = employeeI3D;
            Day = day;
        }

        /// <summary>
        /// Opens the time recording of the helpdesk prefilled from the work item and, once a time
        /// was saved, links the item to it.
        /// </summary>
        public async Task AddTimeToHelpdeskFromWorkItem(HelpdeskPreviewDTO helpdesk, MyDayWorkItemViewModel workItem)
        {
            var helpdeskTimerI3D = await _dialogManager.ShowHelpdeskTimeRecordingEditor(helpdesk.I3D, workItem.StartTime, workItem.EndTime, workItem.BreakTime ?? TimeSpan.Zero, workItem.Caption);
            if (helpdeskTimerI3D.HasValue)
            {
                await MyDayHelper.UpdateConnectedToHelpdesk(_connector, _dialogManager, workItem, helpdesk.I3D, helpdeskTimerI3D.Value);
            }
        }
    }
}
