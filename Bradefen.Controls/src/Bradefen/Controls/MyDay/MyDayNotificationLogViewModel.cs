/*
 * Wraps one notification log DTO together with the preview of its employee, so a view can bind to
 * both and be notified when either is replaced.
 */
using Bradefen.Core;
using Bradefen.Data.WebServices.Administration.Employees;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using DevExpress.Mvvm;

namespace Bradefen.Controls.MyDay {
    public class MyDayNotificationLogViewModel : ViewModelBase {
        private MyDayNotificationLogDTO _dto;
        private EmployeePreviewDTO _employee;

        public MyDayNotificationLogDTO DTO {
            get => _dto;
            set => SetProperty(ref _dto, value, () => DTO);
        }

        public EmployeePreviewDTO Employee {
            get => _employee;
            set => SetProperty(ref _employee, value, () => Employee);
        }

        public MyDayNotificationLogViewModel(MyDayNotificationLogDTO dto, EmployeePreviewDTO employee) {
            // Only the DTO is required. The employee may be null, as it is for logs that carry no
            // employee I3D.
            Guard.NotNull(dto, nameof(dto));

            DTO = dto;
            Employee = employee;
        }
    }
}
