/*
 * Holds the data behind a per-drive chart: a time series of drive results, pie-chart slices,
 * capacity and threshold values, and the chosen time window. The first non-null series assigned is
 * copied into a private master list and then narrowed to the last day. After that, changing
 * SelectedPrecisionValue filters the master list again and reassigns the visible series together
 * with the matching axis unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using DevExpress.Xpf.Charts;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Harddrive.Charts
{
    public class HarddriveChartViewModel : PropertyChangedBase
    {
        private decimal _maxCapacity;
        private string _driveLetter;
        private BindableCollection<HarddriveModel> _allHarddriveResultTrendsOfThisDrive;
        private BindableCollection<HarddrivePieChartModel> _pieChart;
        private decimal _warningLevel;
        private decimal _errorLevel;
        private DateTimeMeasureUnit _selectedPrecisionValue;
        private bool _showLabel;
        private List<DevExpress.Xpf.Charts.ChartControl> _chartControl;
        private DateTimeMeasurementUnit _graphPrecisionValue;
        /// <summary>
        /// A snapshot of the series as first assigned. Every filter reads from it, so a narrow
        /// window does not lose the data a wider window needs later.
        /// </summary>
        private List<HarddriveModel> _originalInput;

        public HarddriveChartViewModel()
        {
            // This runs before any data exists, so the filter it triggers returns at once. The
            // axis unit is set to Hour to match the one-day window.
            SelectedPrecisionValue = DateTimeMeasureUnit.Day;
            GraphPrecisionValue = DateTimeMeasurementUnit.Hour;
        }

        public BindableCollection<HarddriveModel> AllHarddriveResultTrendsOfThisDrive
        {
            get => _allHarddriveResultTrendsOfThisDrive;
            set
            {
                // Only a non-null assignment made while the field is still null counts as new
                // input. The filter's own assignments find the field already set and take the
                // plain path below, so they leave the master list alone. Setting the property to
                // null and then to a new series starts over.
                if (_allHarddriveResultTrendsOfThisDrive == null && value != null)
                {
                    // The series is copied into a new list, so later changes to the bound
                    // collection do not alter the master list.
                    _originalInput = new List<HarddriveModel>(value);
                    Set(ref _allHarddriveResultTrendsOfThisDrive, value);
                    // Replaces the series just stored with its last-day subset, whatever
                    // SelectedPrecisionValue holds.
                    FilterForPrecisionValue(DateTimeMeasureUnit.Day);
                    return;
                }
                Set(ref _allHarddriveResultTrendsOfThisDrive, value);
            }
        }

        public BindableCollection<HarddrivePieChartModel> PieChart
        {
            get => _pieChart;
            set => Set(ref _pieChart, value);
        }

        public List<DevExpress.Xpf.Charts.ChartControl> ChartControl
        {
            get => _chartControl;
            set => Set(ref _chartControl, value);
        }

        public decimal MaxCapacity
        {
            get => _maxCapacity;
            set
            {
                if (value == _maxCapacity)
                {
                    return;
                }
                _maxCapacity = value;
                NotifyOfPropertyChange(nameof(MaxCapacity));
                // MaxCapacityText depends on this value, so it is notified as well.
                // WarningLevelText and ErrorLevelText get no such notification.
                NotifyOfPropertyChange(() => MaxCapacityText);
            }
        }

        public decimal WarningLevel
        {
            get => _warningLevel;
            set => Set(ref _warningLevel, value);
        }

        public decimal ErrorLevel
        {
            get => _errorLevel;
            set => Set(ref _errorLevel, value);
        }

        public string WarningLevelText => $"Warning {WarningLevel} %";
        public string ErrorLevelText => $"Error {ErrorLevel} %";

        public string MaxCapacityText => $"{MaxCapacity} GB";

        public string DriveLetter
        {
            get => _driveLetter;
            set
            {
                if (value == _driveLetter)
                {
                    return;
                }
                _driveLetter = value;
                NotifyOfPropertyChange(nameof(DriveLetter));
            }
        }

        public bool ShowLabel
        {
            get => _showLabel;
            set => Set(ref _showLabel, value);
        }

        public DateTimeMeasurementUnit GraphPrecisionValue
        {
            get => _graphPrecisionValue;
            set => Set(ref _graphPrecisionValue, value);
        }

        /// <summary>
        /// Uses the same windows as the file-size diagram: 2 hours by minute, 1 day by hour, 7 days
        /// by day, 30 days by week and 360 days by month. Each window is counted back from
        /// DateTime.Now at call time, and the method returns early while the master list is empty.
        /// </summary>
        private void FilterForPrecisionValue(DateTimeMeasureUnit scale)
        {
            if (!_originalInput.EmptyIfNull().Any())
            {
                return;
            }

            switch (scale)
            {
                case DateTimeMeasureUnit.Hour:

                    // Assigning through the property notifies the chart. If the series had been
                    // set to null in the meantime, this subset would become the new master list.
                    AllHarddriveResultTrendsOfThisDrive = new BindableCollection<HarddriveModel>(_originalInput.Where(x => x.Date>=DateTime.Now.AddHours(-2)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Minute;
                    break;
                case DateTimeMeasureUnit.Day:
                    AllHarddriveResultTrendsOfThisDrive = new BindableCollection<HarddriveModel>(_originalInput.Where(x => x.Date >= DateTime.Now.AddDays(-1)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Hour;
                    break;
                case DateTimeMeasureUnit.Week:
                    AllHarddriveResultTrendsOfThisDrive = new BindableCollection<HarddriveModel>(_originalInput.Where(x => x.Date >= DateTime.Now.AddDays(-7)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Day;

                    break;
                case DateTimeMeasureUnit.Month:
                    AllHarddriveResultTrendsOfThisDrive = new BindableCollection<HarddriveModel>(_originalInput.Where(x => x.Date >= DateTime.Now.AddDays(-30)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Week;
                    break;
                case DateTimeMeasureUnit.Year:
                    AllHarddriveResultTrendsOfThisDrive = new BindableCollection<HarddriveModel>(_originalInput.Where(x => x.Date >= DateTime.Now.AddDays(-360)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Month;
                    break;
                default:
                    // Any unit other than the five handled above throws.
                    throw new ArgumentOutOfRangeException(nameof(scale), scale, null);
            }
        }

        public DateTimeMeasureUnit SelectedPrecisionValue
        {
            get => _selectedPrecisionValue;
            set
            {
                if (value == _selectedPrecisionValue)
                {
                    return;
                }

                _selectedPrecisionValue = value;
                // The filter runs before the notification, so the series and axis unit already
                // match when listeners react.
                FilterForPrecisionValue(_selectedPrecisionValue);
                NotifyOfPropertyChange(nameof(SelectedPrecisionValue));
            }
        }
    }
}
