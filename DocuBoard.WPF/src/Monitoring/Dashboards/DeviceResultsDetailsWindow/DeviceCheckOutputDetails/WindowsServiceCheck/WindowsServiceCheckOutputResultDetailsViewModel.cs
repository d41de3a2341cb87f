/*
 * Shows the result of one Windows service check run. Initialize takes loosely typed check,
 * self-healing and follow-up data and casts them to the Windows service types. It then sorts the
 * service results for a list and counts them per state for a pie chart, and the view binds to
 * properties that raise change notification through Set. When the run ended in Error, the view
 * offers one of two commands: one edits the stored check so non-running services are dropped from
 * its service lists, the other lets the user pick non-running services to save as excluded. A
 * value converter maps each service state to an OK, error or warning image.
 */
#region Using Directives

using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Settings.Monitoring.WinServiceSettings;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;
using System.Collections.Generic;
using RMM.Checks.Shared.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using System.Windows.Data;

#endregion Using Directives

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.WindowsServiceCheck
{
    /// <summary>
    /// Initialize must run before either command is used, because both read CheckOutput and the
    /// check id that Initialize stores.
    /// </summary>
    public class WindowsServiceCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Private Fields

        private WindowsServiceCheckOutput _checkOutput;
        private WindowsServiceCheckInput _checkInput;

        private WindowsServiceSelfHealingOutput _selfHealingOutput;
        private WindowsServiceSelfHealingInput _selfHealingInput;
        private WindowsServiceSelfHealingOutput _checkAfterSelfHealingOutput;

        /// <summary>
        /// Left at its default value when Initialize gets no MonCheckResult for the follow-up
        /// check.
        /// </summary>
        private MonCheckResult _checkAfterSelfHealingResult;

        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;
        private List<WindowsServiceCheckResult> _checkResults;
        private BindableCollection<ColoredPiePart> _pieChart;
        private bool _hasSelfHealingInput;
        private bool _hasSelfHealingOutput;
        /// <summary>
        /// Stored by Initialize. _checkI3D selects the stored check that both commands load, and
        /// _deviceI3D is passed to the edit view model when services are removed.
        /// </summary>
        private int _deviceI3D;
        private int _checkI3D;
        /// <summary>
        /// Decides which action button the view shows. Initialize sets it from the check result and
        /// the check input.
        /// </summary>
        private CheckWithResultRemoveButtonState _removeVisibility;

        #endregion Private Fields

        #region Constructors

        public WindowsServiceCheckOutputResultDetailsViewModel()
        {
            // Both collections are created here because Initialize and CreatePieChart only add to
            // them or clear them and never replace them.
            PieChart = new BindableCollection<ColoredPiePart>();
            CheckResults = new List<WindowsServiceCheckResult>();

            DisplayName = LocalizedStrings.WindowsServiceCheckOutputResultDetailsViewModel_WindowsServiceCheckOutputResultDetailsViewModel_WindowsServiceCheckDetails; //Windows checkdetails view

            // Each command wraps an async handler. Both handlers return early without feedback
            // when the stored check can't be loaded.
            RemoveWinServicesCommand = new AsyncCommand(RemoveWinServices);
            BlacklistWinServicesCommand = new AsyncCommand(BlacklistWinServices);
        }

        #endregion Constructors

        #region Commands

        public ICommand RemoveWinServicesCommand
        {
            get;
        }

        public ICommand BlacklistWinServicesCommand
        {
            get;
        }

        #endregion Commands

        #region Public Properties  

        public WindowsServiceCheckOutput CheckOutput
        {
            get { return _checkOutput; }
            set { Set(ref _checkOutput, value); }
        }

        public WindowsServiceSelfHealingInput SelfHealingInput
        {
            get { return _selfHealingInput; }
            set { Set(ref _selfHealingInput, value); }
        }


        public WindowsServiceSelfHealingOutput SelfHealingOutput
        {
            get { return _selfHealingOutput; }
            set { Set(ref _selfHealingOutput, value); }
        }

        public WindowsServiceCheckInput CheckInput
        {
            get { return _checkInput; }
            set { Set(ref _checkInput, value); }
        }

        public MonCheckResult CheckResult
        {
            get { return _checkResult; }
            set { Set(ref _checkResult, value); }
        }

        public DateTime ExecutedAt
        {
            get { return _executedAt; }
            set { Set(ref _executedAt, value); }
        }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        public List<WindowsServiceCheckResult> CheckResults
        {
            get { return _checkResults; }
            set { Set(ref _checkResults, value); }
        }

        public BindableCollection<ColoredPiePart> PieChart
        {
            get { return _pieChart; }
            set { Set(ref _pieChart, value); }
        }

        public bool HasSelfHealingOutput
        {
            get { return _hasSelfHealingOutput; }
            set { Set(ref _hasSelfHealingOutput, value); }
        }

        public bool HasSelfHealingInput
        {
            get { return _hasSelfHealingInput; }
            set { Set(ref _hasSelfHealingInput, value); }
        }

        public CheckWithResultRemoveButtonState RemoveVisibility
        {
            get { return _removeVisibility; }
            set { Set(ref _removeVisibility, value); }
        }

        public WindowsServiceSelfHealingOutput CheckAfterSelfHealingOutput
        {
            get { return _checkAfterSelfHealingOutput; }
            set { Set(ref _checkAfterSelfHealingOutput, value); }
        }

        public MonCheckResult CheckAfterSelfHealingResult
        {
            get { return _checkAfterSelfHealingResult; }
            set { Set(ref _checkAfterSelfHealingResult, value); }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Returns an already completed task because all the work is synchronous. Arguments that
        /// are not the Windows service types become null through the as casts. A follow-up result
        /// that is not a MonCheckResult leaves CheckAfterSelfHealingResult at its default value.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            CheckOutput = checkOutput as WindowsServiceCheckOutput;
            CheckInput = checkInput as WindowsServiceCheckInput;

            SelfHealingOutput = checkSelfHealingOutput as WindowsServiceSelfHealingOutput;
            SelfHealingInput = checkSelfHealingInput as WindowsServiceSelfHealingInput;
            CheckAfterSelfHealingOutput = checkAfterSelfHealingOutput as WindowsServiceSelfHealingOutput;

            CheckAfterSelfHealingResult = checkAfterSelfHealingResult is MonCheckResult result ? result : default;

            _checkI3D = checkI3D;
            _deviceI3D = deviceI3D;

            Name = name;
            ExecutedAt = executedAt;
            CheckResult = checkResult;
            // Both flags are reset first and are set below only when the matching self-healing
            // object survived its cast.
            HasSelfHealingInput = false;
            HasSelfHealingOutput = false;

            // Action buttons appear only for Error results. When AllAutostartServices is true the
            // blacklist button is shown. When it is false or null (null counts as false through
            // GetValueOrDefault) the remove button is shown.
            if (checkResult != MonCheckResult.Error)
            {
                RemoveVisibility = CheckWithResultRemoveButtonState.DontShow;
            }
            else
            {
                RemoveVisibility = CheckInput.AllAutostartServices.GetValueOrDefault() ? CheckWithResultRemoveButtonState.ShowBlackListWinServices : CheckWithResultRemoveButtonState.ShowRemoveWinServices;
            }

            // The list is built in three passes: stopped services first, then services not found,
            // then every other state, and each pass is sorted by display name. Example: A Running,
            // B Stopped, C NotFound, D Stopped gives B, D, C, A. Results are appended to the
            // existing list.
            if (CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Any())
            {
                CheckResults.AddRange(CheckOutput.WindowsServiceCheckResults.Where(x => x.State == WindowsServiceState.Stopped).OrderBy(x => x.WindowsServiceDisplayName)); //Gruppen für WinServices (Offline,Online,Sonstige)
                CheckResults.AddRange(CheckOutput.WindowsServiceCheckResults.Where(x => x.State == WindowsServiceState.NotFound).OrderBy(x => x.WindowsServiceDisplayName));
                CheckResults.AddRange(CheckOutput.WindowsServiceCheckResults.Where(x => x.State != WindowsServiceState.Stopped && x.State != WindowsServiceState.NotFound).OrderBy(x => x.WindowsServiceDisplayName));
            }

            if (SelfHealingInput != null)
            {
                HasSelfHealingInput = true;
            }

            if (SelfHealingOutput != null)
            {
                HasSelfHealingOutput = true;
            }

            // Called last so the chart is built from the CheckOutput set above.
            CreatePieChart();

            return Task.CompletedTask;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Clears the chart, then adds one part per listed state with its count and a fixed color,
        /// even when the count is zero. The part labeled not running counts NotFound services. Only
        /// these eight states are counted.
        /// </summary>
        private void CreatePieChart()
        {
            PieChart.Clear();

            var notRunningItem = new ColoredPiePart(LocalizedStrings.WindowsServiceCheckOutputResultDetailsViewModel_CreatePieChart_NotRunning, CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Count(x => x.State == WindowsServiceState.NotFound), ColoredPiePart.FlatSilver);  //Die notRunningItem zählt die Dienste die nicht gelistet und nicht ausgeschlossen sind.
            var stoppedItem = new ColoredPiePart(LocalizedStrings.Gestoppt, CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Count(x => x.State == WindowsServiceState.Stopped), ColoredPiePart.FlatRed);
            var runningItem = new ColoredPiePart(LocalizedStrings.Ausgeführt, CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Count(x => x.State == WindowsServiceState.Running), ColoredPiePart.FlatGreen);
            var pausedItem = new ColoredPiePart(LocalizedStrings.Pausiert, CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Count(x => x.State == WindowsServiceState.Paused), ColoredPiePart.FlatYellow);
            var startPendingItem = new ColoredPiePart(LocalizedStrings.StartPending, CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Count(x => x.State == WindowsServiceState.StartPending), ColoredPiePart.FlatBlue);
            var stopPendingItem = new ColoredPiePart(LocalizedStrings.WindowsServiceState_StopPending_Speicherndirestati, CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Count(x => x.State == WindowsServiceState.StopPending), ColoredPiePart.FlatDarkBlue);
            var continuePendingItem = new ColoredPiePart(LocalizedStrings.WindowsServiceState_ContinuePending_Fortsetzungauss, CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Count(x => x.State == WindowsServiceState.ContinuePending), ColoredPiePart.FlatOrange);
            var pausePendingItem = new ColoredPiePart(LocalizedStrings.WindowsServiceState_PausePending_Pausestehtbeversat, CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Count(x => x.State == WindowsServiceState.PausePending), ColoredPiePart.FlatViolet);

            PieChart.AddMany(notRunningItem, stoppedItem, runningItem, pausedItem, startPendingItem, stopPendingItem, continuePendingItem, pausePendingItem);
        }

        /// <summary>
        /// Loads the stored check by _checkI3D before asking the user, so no dialog appears when
        /// loading fails or returns nothing.
        /// </summary>
        private async Task RemoveWinServices()
        {
            var monCheck = await IoC.Get<IMonitoringCheckService>().GetMonChecks(new MonCheckFilter()
            {
                I3Ds = _checkI3D.ObjectToList()
            });

            if (monCheck.IsError || !monCheck.Data.Any())
            {
                return;
            }

            // Any answer other than OK cancels the action without changes.
            var dialogResult = IoC.Get<IMessageManager>().Show(LocalizedStrings.WollenSieAlleDiensteDie, LocalizedStrings.CheckBereinigen, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
            if (dialogResult != MessageBoxResult.OK)
            {
                return;
            }

            // The edit view model does the actual update without being shown. It is initialized
            // with a MonCheck built from the first loaded check and the device id. Its service
            // lists are then changed and its save command is run.
            var monitoringCheck = IoC.Get<MonWinServiceCheckEditViewModel>();

            monitoringCheck.InitializeEdit(new MonCheck(monCheck.Data.First()), _deviceI3D, 0);

            // Every non-Running state counts here, so paused and pending services are removed
            // along with stopped and not found ones. Matching uses the service name, not the
            // display name.
            var checksNotRunning = CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Where(x => x.State != WindowsServiceState.Running).Select(x => x.WindowsServiceName).ToList();

            monitoringCheck.CheckInput.WindowsServiceNames.RemoveWhere(serviceName => checksNotRunning.Contains(serviceName));

            // The self-healing service list is pruned with the same names as the check list.
            monitoringCheck.SelfHealInput.WindowsServiceNames.RemoveWhere(serviceName => checksNotRunning.Contains(serviceName));

            monitoringCheck.SaveCommand.Execute(null);

            // Closes this details window after the save command has been run.
            await TryCloseAsync();
        }

        /// <summary>
        /// Loading the stored check here only guards the action; its data isn't used further.
        /// </summary>
        private async Task BlacklistWinServices()
        {
            var monCheck = await IoC.Get<IMonitoringCheckService>().GetMonChecks(new MonCheckFilter()
            {
                I3Ds = _checkI3D.ObjectToList()
            });

            if (monCheck.IsError || !monCheck.Data.Any())
            {
                return;
            }

            var toSaveDto = new List<AssetManagementExcludedWindowsServiceDTO>();

            // The dialog is offered the names of all non-Running services as candidates. Its
            // callback turns the names it passes back into DTOs collected in toSaveDto.
            var winAddServiceVm = IoC.Get<MonitoringExcludedServiceCheckAddNameViewModel>();

            winAddServiceVm.Initialize((names) =>
            {
                toSaveDto.AddRange(names.Select(x => new AssetManagementExcludedWindowsServiceDTO()
                {
                    ServiceName = x
                }).ToList());
            }, new BindableCollection<AssetManagementServiceNameDTO>(CheckOutput.WindowsServiceCheckResults.EmptyIfNull().Where(x => x.State != WindowsServiceState.Running).Select(x => new AssetManagementServiceNameDTO() { ServiceName = x.WindowsServiceName })));

            // The dialog is modal, resizable and 900 by 550. The count check below reads toSaveDto
            // after the dialog task completes, so it sees only names the callback delivered by
            // then.
            await IoC.Get<IWindowManager>().ShowDialogAsync(winAddServiceVm, null, ResizeMode.CanResize, 900, 550);

            // Nothing is saved when the callback added no names.
            if (toSaveDto.Count < 1)
            {
                return;
            }

            var addExcl = await IoC.Get<IExcludedWindowsServices>().SaveExcludedWindowsServices(toSaveDto);

            // Failure is only reported. Unlike removal, this path never closes the window, whether
            // the save succeeds or not.
            if (addExcl.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(LocalizedStrings.AddService_FehlerBeimSpeichernDerAusgeschlossenenServices, null);
            }
        }

        #endregion Private Methods
    }

    /// <summary>
    /// Picks the status image for a service row. Running gives OK and Stopped gives error. Every
    /// other state, and any value that is not a WindowsServiceState (including null), gives
    /// warning.
    /// </summary>
    public class WindowsServiceStateToResultImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is WindowsServiceState state)
            {
                switch (state)
                {
                    case WindowsServiceState.Running:
                        return ResourceLinks.MonCheckOk;

                    case WindowsServiceState.Stopped:
                        return ResourceLinks.MonCheckError;

                    default:
                        return ResourceLinks.MonCheckWarning;
                }
            }

            return ResourceLinks.MonCheckWarning;
        }

        /// <summary>
        /// Throws, so the converter works only in bindings that never write back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
