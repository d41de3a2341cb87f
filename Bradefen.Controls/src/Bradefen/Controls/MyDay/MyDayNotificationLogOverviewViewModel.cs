/*
 * Loads notification logs from the connector into Logs for a closable dialog and pairs each log
 * with a preview of the employee it refers to. Load empties the list, fetches the logs with an
 * empty filter, resolves the employees, and then adds all view models in one AddRange.
 * CloseCommand raises RequestClose with true.
 */
using Bradefen.Controls.Loading;
using Bradefen.Controls.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.MyDay.Interfaces;
using System.Collections.Generic;
using Bradefen.Interfaces.MyDay;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Core.Mvvm;
using Bradefen.Controls.MyDay;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.MyDay;
using DevExpress.Mvvm;

namespace Bradefen.Controls.MyDay {
    public class MyDayNotificationLogOverviewViewModel : ViewModelBase, IViewModelWithLoading, IRequestCloseDialog {
        private readonly IMyDayConnector _connector;
        private readonly IMyDayDialogManager _dayDialogManager;

        private BradefenObservableCollection<MyDayNotificationLogViewModel> _logs;

        public BradefenObservableCollection<MyDayNotificationLogViewModel> Logs {
            get => _logs;
            set => SetProperty(ref _logs, value, () => Logs);
        }

        public bool IsLoading {
            get => GetProperty(() => IsLoading);
            set => SetProperty(() => IsLoading, value);
        }

        public string LoadingMessage {
            get => GetProperty(() => LoadingMessage);
            set => SetProperty(() => LoadingMessage, value);
        }

        public event EventHandler<bool> RequestClose;

        public DelegateCommand CloseCommand { get; }

        public MyDayNotificationLogOverviewViewModel(IMyDayConnector connector, IMyDayDialogManager dayDialogManager) {
            _connector = connector;
            _dayDialogManager = dayDialogManager;

            CloseCommand = new DelegateCommand(() => RequestClose?.Invoke(this, true));
            Logs = new BradefenObservableCollection<MyDayNotificationLogViewModel>();
        }

        public async Task Load() {
            // The loading scope is disposed at the end of the using block even when a request or
            // the status check throws.
            using (this.Loading("Lade Logs")) {
                Logs.Clear();

                var filter = new MyDayNotificationLogFilter();

                var logResponse = await _connector.GetNotificationLogs(filter);

                // Any status other than Success aborts the load with the server's message, and
                // Logs stays empty because it was cleared above.
                if (logResponse.Status != StatusCode.Success) {
                    throw new Exception(logResponse.Message);
                }

                var logs = logResponse.Result;

                var employees = new List<EmployeePreviewDTO>();

                // Each distinct employee I3D is fetched once, one request at a time, and logs
                // without an employee need no lookup. For example, logs with I3Ds 5, 5, null and 7
                // lead to two calls, for 5 and 7.
                foreach (var i3d in logs.Where(f => f.EmployeeI3D.HasValue).Select(f => f.EmployeeI3D.Value).Distinct()) {
                    var getEmployeeResponse = await _connector.GetEmployeeByI3D(i3d);

                    // First() throws if a response holds no employee, which aborts the whole load.
                    employees.Add((EmployeePreviewDTO)getEmployeeResponse.Result.First());
                }

                // A log with an employee I3D gets the matching preview from the list built above,
                // and a log without one gets null.
                Logs.AddRange(logs.Select(f => {
                    return new MyDayNotificationLogViewModel(
                        f,
                        f.EmployeeI3D.HasValue ? employees.FirstOrDefault(g => g.I3D == f.EmployeeI3D) : null
                    );
                }));
            }
        }
    }
}
