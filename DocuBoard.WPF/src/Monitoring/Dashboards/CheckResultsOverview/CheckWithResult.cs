using System;
using System.Collections.ObjectModel;
using System.Linq;
using Castle.Core.Internal;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen;
using TaldaLia.Bradefen.AsyncAbstraction;
using TaldaLia.Bradefen.Common;
using DevExpress.Mvvm;
using DocuBoard.WPF.Annotations;
using DocuBoard.WPF.Views;
using DocuBoard.WPF.Views.Monitoring;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using DocuBoard.WPF.Views.Monitoring.Dashboards;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Helper;
using TaldaLia.Bradefen.Mvvm.Extensions;
using DevExpress.Xpf.Bars;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview
{
    /// <summary>
    /// Model for container for CheckResults.
    /// </summary>
    public class CheckWithResult : PropertyChangedBase
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="loadCheckTrendAction">
        /// An action to load the Diagram for Check Trend.
        /// </param>
        public CheckWithResult(Action<CheckWithResult> loadCheckTrendAction = null)
        {
            // The flag starts false so the output panel stays hidden until a caller sets it.
            HasSelfHealingOutput = false;
            LoadCheckTrendAction = loadCheckTrendAction;

            // Pages are 1-based; every CanExecute below compares against 1 or PageCount, so
            // starting at 0 would disable Previous yet allow Next.
            CurrentPageIndex = 1;
            NextPageCommand = new DelegateCommand<string>((s) =>
            {
                ChangePage(s);
            }, (s) =>
            {
                // Next is allowed only while another page exists; with PageCount 0 or 1 it stays
                // disabled.
                return CurrentPageIndex < PageCount;
            });

            PreviousPageCommand = new DelegateCommand<string>((s) =>
            {
                ChangePage(s);
            }, (s) =>
            {
                return CurrentPageIndex > 1;
            });

            SkipNextPageCommand = new DelegateCommand<string>((s) =>
            {
                ChangePage(s);
            }, (s) =>
            {
                // Skip forward needs more than ten pages of room: at page 3 of 13 it is disabled,
                // because 3 + 10 is not less than 13.
                return CurrentPageIndex + 10 < PageCount;
            });

            SkipPreviousPageCommand = new DelegateCommand<string>((s) =>
            {
                ChangePage(s);
            }, (s) =>
            {
                // Skip back needs at least page 11, so the index never drops below 1 (11 - 10 =
                // 1).
                return CurrentPageIndex > 10;
            });
        }

        /// <summary>
        /// A Command to go to the next page of the CheckTrend.
        /// </summary>
        public ICommand<string> NextPageCommand { get; private set; }
        /// <summary>
        /// A Command to skip ten pages forward in the CheckTrend.
        /// </summary>
        public ICommand<string> SkipNextPageCommand { get; private set; }
        /// <summary>
        /// A Command to go to the previous page of the CheckTrend.
        /// </summary>
        public ICommand<string> PreviousPageCommand { get; private set; }
        /// <summary>
        /// A Command to skip ten pages backward in the CheckTrend.
        /// </summary>
        public ICommand<string> SkipPreviousPageCommand { get; private set; }

        /// <summary>
        /// An action to load the Diagram for Check Trend.
        /// </summary>
        public Action<CheckWithResult> LoadCheckTrendAction { get; set; }

        private bool _hasSelfHealingOutput;
        public bool HasSelfHealingOutput
        {
            get { return _hasSelfHealingOutput; }
            set { Set(ref _hasSelfHealingOutput, value); }
        }

        /// <summary>
        /// The Current page index of the CheckTrend.
        /// </summary>
        private int _currentPageIndex;
        public int CurrentPageIndex
        {
            get { return _currentPageIndex; }
            set { Set(ref _currentPageIndex, value); }
        }

        /// <summary>
        /// The Current allowed maximum of the CheckTrend Page.
        /// </summary>
        private int _pageCount;
        public int PageCount
        {
            get { return _pageCount; }
            set { Set(ref _pageCount, value); }
        }

        /// <summary>
        /// The Current count of all the entries available for this check with the current selection
        /// (This ignores the pagination, and will send back all entries with the selected filters).
        /// </summary>
        private int _entryCount;
        public int EntryCount
        {
            get { return _entryCount; }
            set { Set(ref _entryCount, value); }
        }

        /// <summary>
        /// Toggle for loading the Diagram, that will load results from all the devices.
        /// </summary>
        private bool _loadAllResults;
        public bool LoadAllResults
        {
            get { return _loadAllResults; }
            set
            {
                // Every change to this toggle, even one to the same value, reloads the trend,
                // because the action is called outside Set.
                Set(ref _loadAllResults, value);
                if (LoadCheckTrendAction != null)
                    LoadCheckTrendAction(this);
            }
        }

        /// <summary>
        /// Used to page the CheckTrend Graph.
        /// Triggers a load of the new data, after changing _currentPageIndex.
        /// </summary>
        private void ChangePage(string parameter)
        {
            // The parameter must be one of the four page literals; any other string leaves the
            // index unchanged but still triggers a reload.
            if (parameter == Invariants.GenericLiterals.PARAM_PAGE_BACKWARDS)
                CurrentPageIndex--;
            if (parameter == Invariants.GenericLiterals.PARAM_PAGE_FORWARDS)
                CurrentPageIndex++;
            if (parameter == Invariants.GenericLiterals.PARAM_PAGE_SKIP_BACKWARDS)
                CurrentPageIndex -= 10;
            if (parameter == Invariants.GenericLiterals.PARAM_PAGE_SKIP_FORWARDS)
                CurrentPageIndex += 10;

            // The page index is changed before the load so the action reads the new page.
            if (LoadCheckTrendAction != null)
                LoadCheckTrendAction(this);
        }

        /// <summary>
        /// Checks BradefenInterface3 Id.
        /// </summary>
        public int CheckI3D { get; set; }

        private MonCheckResult? _checkResult;

        /// <summary>
        /// Result of the last check execution.
        /// </summary>
        public MonCheckResult? CheckResult
        {
            get { return _checkResult; }
            set
            {
                Set(ref _checkResult, value);
                // Remove visibility depends on the result, the input and the type, so each of
                // their setters recomputes it.
                UpdateRemoveVisibility();
            }
        }

        private object _checkOutput;

        /// <summary>
        /// Output of the last check execution converted to a MonCheckOutput class.
        /// </summary>
        public object CheckOutput
        {
            get { return _checkOutput; }
            set { Set(ref _checkOutput, value); }
        }

        private object _checkInput;

        /// <summary>
        /// Input given to the last check execution.
        /// </summary>
        public object CheckInput
        {
            get { return _checkInput; }
            set
            {
                // This setter raises no property change, unlike its neighbours; only
                // RemoveVisibility is refreshed.
                _checkInput = value;
                UpdateRemoveVisibility();
            }
        }

        private string _checkInputJson;

        /// <summary>
        /// Input given to the last check execution in json form.
        /// </summary>
        public string CheckInputJson
        {
            get { return _checkInputJson; }
            set { Set(ref _checkInputJson, value); }
        }

        private MonCheckType _checkType;

        /// <summary>
        /// Type of this check.
        /// </summary>
        public MonCheckType CheckType
        {
            get { return _checkType; }
            set
            {
                Set(ref _checkType, value);
                UpdateRemoveVisibility();
            }
        }

        private DateTime? _executedAt;

        /// <summary>
        /// Time of the last check execution.
        /// </summary>
        public DateTime? ExecutedAt
        {
            get { return _executedAt; }
            set { Set(ref _executedAt, value); }
        }

        private string _checkName;

        /// <summary>
        /// The name of the scan/check.
        /// </summary>
        public string CheckName
        {
            get { return _checkName; }
            set { Set(ref _checkName, value); }
        }

        /// <summary>
        /// The name of the bundle the scan is assigned to.
        /// </summary>
        public string BundleName { get; set; }

        /// <summary>
        /// Null if the check is assigned to a device.
        /// </summary>
        public int? BundleI3D { get; set; }

        /// <summary>
        /// Indicates whether the check is assigned to a device (false), or to a bundle (true).
        /// </summary>
        public bool IsFromBundle { get; set; }

        public int DeviceI3D { get; set; }

        public bool IsTemplate { get; set; }

        private CheckWithResultRemoveButtonState _removeVisibility;

        public CheckWithResultRemoveButtonState RemoveVisibility
        {
            get { return _removeVisibility; }
            set { Set(ref _removeVisibility, value); }
        }

        private ObservableCollection<DeviceCheckTrendModel> _checkTrend;
        /// <summary>
        /// Collection of all the results for this spesific check executed on the device.
        /// </summary>
        public ObservableCollection<DeviceCheckTrendModel> CheckTrend
        {
            get { return _checkTrend; }
            set
            {
                // Equals compares references for collections, so passing the same instance again
                // raises no notification even after its contents changed.
                if (Equals(value, _checkTrend))
                {
                    return;
                }
                _checkTrend = value;
                NotifyOfPropertyChange("CheckTrend");
            }
        }

        private IBaseDiagram _graph;
        /// <summary>
        /// The diagram where all checkresults of the check type (type of the check),will be listed.
        /// </summary>
        public IBaseDiagram Graph
        {
            get { return _graph; }
            set
            {
                if (Equals(value, _graph))
                {
                    return;
                }
                _graph = value;
                NotifyOfPropertyChange("Graph");
            }
        }

        /// <summary>
        /// The remove button appears only for Windows service checks that have an input and a
        /// result that is set and not Ok.
        /// </summary>
        private void UpdateRemoveVisibility()
        {
            if (CheckType != MonCheckType.WindowsService)
            {
                RemoveVisibility = CheckWithResultRemoveButtonState.DontShow;
                return;
            }
            if (CheckInput == null)
            {
                RemoveVisibility = CheckWithResultRemoveButtonState.DontShow;
                return;
            }
            if (CheckResult == null || CheckResult == MonCheckResult.Ok)
            {
                RemoveVisibility = CheckWithResultRemoveButtonState.DontShow;
                return;
            }

            // The input can be either of two service-input types; both are tested because either
            // may carry the all-autostart flag.
            var input = CheckInput as MonWinServiceCheckInput;
            if (input != null && input.AllAutostartServices)
            {
                // A check covering every autostart service cannot lose a single service, so it
                // offers blacklisting instead of removal.
                RemoveVisibility = CheckWithResultRemoveButtonState.ShowBlackListWinServices;
                return;
            }

            var checkInput = CheckInput as WindowsServiceCheckInput;
            // Templates are likewise blacklisted rather than edited per device.
            if ((checkInput != null && checkInput.AllAutostartServices == true) || IsTemplate)
            {
                RemoveVisibility = CheckWithResultRemoveButtonState.ShowBlackListWinServices;
                return;
            }

            // Any other failed service check lists explicit services, which can be removed
            // individually.
            RemoveVisibility = CheckWithResultRemoveButtonState.ShowRemoveWinServices;
        }
    }
}
