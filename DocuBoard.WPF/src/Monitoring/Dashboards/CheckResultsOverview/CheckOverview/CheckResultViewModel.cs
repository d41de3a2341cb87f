/*
 * Turns a flat list of customer dashboard DTOs into bindable check-result models for the overview
 * view. Initialize raises IsLoading, runs FilterResults synchronously and publishes its output
 * through TargetResultsList. FilterResults groups DTOs by device, maps each row to a
 * CheckWithResult and wraps all device containers in one CheckResultModel. An empty outcome sets
 * NoResults, and any exception yields null.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Helper;
using GarteRex.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview.CheckOverview
{
    /// <summary>
    /// View Model for <see cref="CheckResultView"/>
    /// </summary>
    public class CheckResultViewModel : PropertyChangedBase
    {
        private BindableCollection<CheckResultModel> _targetResultsList;
        public BindableCollection<CheckResultModel> TargetResultsList
        {
            get { return _targetResultsList; }
            set { Set(ref _targetResultsList, value); }
        }

        private bool _isLoading;
        /// <summary>
        /// Indicator whether Task is loading.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value); }
        }

        private bool _noResults;
        /// <summary>
        /// Wheter there are selectable Results
        /// </summary>
        public bool NoResults
        {
            get { return _noResults; }
            set { Set(ref _noResults, value); }
        }

        /// <summary>
        /// Expects a non-null list: a null list makes GroupBy throw inside FilterResults, the
        /// exception is caught there, and TargetResultsList becomes null.
        /// </summary>
        public void Initialize(List<MonitoringCustomerDashboardOverviewDTO> results)
        {
            IsLoading = true;
            TargetResultsList = FilterResults(results);
            IsLoading = false;
        }

        private BindableCollection<CheckResultModel> FilterResults(List<MonitoringCustomerDashboardOverviewDTO> results)
        {
            try
            {
                var bindableResultsList = new BindableCollection<CheckResultModel>();

                // One model collects every device, so the returned collection holds at most one
                // entry, and Customer is left unset.
                var model = new CheckResultModel
                {
                    ResultsContainer = new List<CheckResultDeviceContainer>()
                };
                // GroupBy keeps first-appearance order: rows for devices 5, 7, 5 give a container
                // for 5 with two checks, then one for 7 with one check. Customer and device names
                // come from each group's first row.
                foreach (var checkGroup in results.GroupBy(x => x.DeviceI3D))
                {
                    var deviceViewModel = new CheckResultDeviceContainer
                    {
                        CustomerName = checkGroup.First().CustomerName,
                        DeviceNamen = checkGroup.First().DeviceName,
                        Results = checkGroup.Select(x => new CheckWithResult(y =>
                        {
                            // CheckWithResult invokes this action when its page changes or
                            // LoadAllResults is set; it reruns FilterResults on the captured input
                            // list.
                            FilterResults(results);
                        }
                        )
                        {
                            // CheckType is assigned after CheckInput and CheckResult, so
                            // RemoveVisibility is settled only once all three are set. With the
                            // plain placeholder input, a non-null, non-Ok WindowsService result
                            // ends at ShowRemoveWinServices, and other check types end at
                            // DontShow.
                            CheckName = x.CheckName,
                            CheckInput = new object(), // if input is null loading the check will fail!
                            CheckResult = x.CheckResult,
                            BundleName = x.BundleName,
                            CheckOutput = CheckOverviewHelper.ConvertCheckOutputJsonToObject(x.CheckOutput,
                                x.CheckType),
                            CheckType = x.CheckType,
                            CheckI3D = x.CheckI3D,
                            BundleI3D = x.BundleI3D,
                            IsFromBundle = x.IsFromBundle,
                            DeviceI3D = x.DeviceI3D,
                            CheckInputJson = string.Empty,
                            ExecutedAt = x.ExecutedAt
                        }).ToList()
                    };
                    //All checkresults from one device
                    if (deviceViewModel.Results.Any())
                        model.ResultsContainer.Add(deviceViewModel);

                }

                //all results
                if (model.ResultsContainer.Any())
                    bindableResultsList.Add(model);

                // NoResults is only ever set to true here, so a true left by an earlier call stays
                // after a later non-empty call.
                if (!bindableResultsList.EmptyIfNull().Any())
                    NoResults = true;

                return bindableResultsList;
            }
            catch
            {
            }

            // Reached only when an exception was caught above.
            return null;
        }

    }
}
