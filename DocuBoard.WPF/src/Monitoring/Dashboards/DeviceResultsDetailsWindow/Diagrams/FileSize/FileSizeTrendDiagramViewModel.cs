/*
 * Turns a list of file-size check results into a time-ordered series for a DevExpress chart, with
 * warning and error thresholds, all in gigabytes. Initialize reads the thresholds from the first
 * result's input and converts each output's byte count. It then sorts the results into a private
 * master list and shows the last day. Changing SelectedPrecisionValue later filters that master
 * list to a new time window and sets the matching axis unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using DevExpress.Xpf.Charts;
using RMM.Checks.Shared.Entities.FileSizeCheck;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.FileSize
{
    public class FileSizeTrendDiagramViewModel : PropertyChangedBase, IBaseDiagram
    {
        /// <summary>
        /// Labels shown to the user, each mapped to the time window that FilterForPrecisionValue
        /// applies.
        /// </summary>
        private Dictionary<string, DateTimeMeasureUnit> _precisionValue;
        private DateTimeMeasureUnit _selectedPrecisionValue;
        private DateTimeMeasurementUnit _graphPrecisionValue;
        /// <summary>
        /// Holds every converted result, sorted by execution time. CheckTrends is rebuilt from this
        /// list on each filter, and the list itself is not bound anywhere.
        /// </summary>
        private List<FileSizeTrendDiagramModel> _originalInput;
        private BindableCollection<FileSizeTrendDiagramModel> _checkTrends;

        public BindableCollection<FileSizeTrendDiagramModel> CheckTrends
        {
            get => _checkTrends;
            set => Set(ref _checkTrends, value);
        }

        /// <summary>
        /// These are plain properties without change notification, so the view's labels pick up
        /// their text only when its data context changes.
        /// </summary>
        public decimal WarningLevel { get; set; }

        public decimal ErrorLevel { get; set; }

        public string WarningLevelText => $"Warning {WarningLevel} %";
        public string ErrorLevelText => $"Error {ErrorLevel} %";

        public FileSizeTrendDiagramViewModel()
        {
            PrecisionScaleValueDictionary = new Dictionary<string, DateTimeMeasureUnit>
            {
                { "2 hours", DateTimeMeasureUnit.Hour},
                { "1 day", DateTimeMeasureUnit.Day},
                { "7 days", DateTimeMeasureUnit.Week },
                { "30 days", DateTimeMeasureUnit.Month },
                { "360 days", DateTimeMeasureUnit.Year }
            };
            // This assignment goes through the setter. If Day differs from the field's default,
            // FilterForPrecisionValue runs but returns at once, because no results are loaded yet.
            SelectedPrecisionValue = DateTimeMeasureUnit.Day;
        }

        /// <summary>
        /// An empty list returns before anything changes. Only the first entry's input supplies the
        /// thresholds, so all entries are treated as sharing one check configuration.
        /// </summary>
        public void Initialize(List<DeviceCheckTrendModel> trends)
        {
            if (!(trends.FirstOrDefault()?.CheckInput is FileSizeCheckInput input))
            {
                return;
            }
            // The byte thresholds pass through their string form, and a failed parse leaves the
            // level at zero. For example, a warning of 5368709120 bytes becomes 5 after
            // ConvertToGb.
            decimal.TryParse(input.BytesWarning.ToString(),out var warningLevelDec);
            WarningLevel = ConvertToGb(warningLevelDec);
            decimal.TryParse(input.BytesError.ToString(), out var errorLevelDec);
            ErrorLevel = ConvertToGb(errorLevelDec);

            var result = new List<FileSizeTrendDiagramModel>();
            foreach (var trend in trends)
            {
                if (trend.CheckOutput is FileSizeCheckOutput checkOutput)
                {
                    // Overwrites the byte count on the result's own output object with gigabytes,
                    // which the chart later reads through CheckOutput. The same result objects
                    // must therefore not be passed in twice, or they are divided again.
                    checkOutput.ActualBytes = ConvertToGb(checkOutput.ActualBytes);
                    result.Add(new FileSizeTrendDiagramModel
                    {
                        ExecutedAt = trend.ExecutedAt,
                        SeriesDataMember = 1,
                        CheckOutput = trend.CheckOutput
                    });
                }
            }
            // Sorting here keeps every filtered window in chronological order, since Where
            // preserves order.
            _originalInput = new List<FileSizeTrendDiagramModel>(result.OrderBy(x => x.ExecutedAt));
            // Applies the one-day window directly, without changing SelectedPrecisionValue.
            FilterForPrecisionValue(DateTimeMeasureUnit.Day);
        }

        /// <summary>
        /// Each window is measured back from DateTime.Now at the moment of the call and does not
        /// move afterwards. Each window also sets a coarser axis unit: for example, the two-hour
        /// window plots per minute and the 30-day window plots per week.
        /// </summary>
        private void FilterForPrecisionValue(DateTimeMeasureUnit scale)
        {
            // If Initialize has not loaded anything yet, or no result had a file-size output,
            // CheckTrends is left unchanged.
            if (!_originalInput.EmptyIfNull().Any())
            {
                return;
            }
            switch (scale)
            {
                case DateTimeMeasureUnit.Hour:
                    CheckTrends = new BindableCollection<FileSizeTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddHours(-2)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Minute;
                    break;
                case DateTimeMeasureUnit.Day:
                    CheckTrends = new BindableCollection<FileSizeTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddDays(-1)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Hour;
                    break;
                case DateTimeMeasureUnit.Week:
                    CheckTrends = new BindableCollection<FileSizeTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddDays(-7)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Day;

                    break;
                case DateTimeMeasureUnit.Month:
                    CheckTrends = new BindableCollection<FileSizeTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddDays(-30)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Week;

                    break;
                case DateTimeMeasureUnit.Year:
                    CheckTrends = new BindableCollection<FileSizeTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddDays(-360)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Month;
                    break;
                default:
                    // Only the five units offered in PrecisionScaleValueDictionary are handled;
                    // any other unit throws.
                    throw new ArgumentOutOfRangeException(nameof(scale), scale, null);
            }
        }

        public Dictionary<string, DateTimeMeasureUnit> PrecisionScaleValueDictionary
        {
            get => _precisionValue;
            set
            {
                // Dictionaries compare by reference here, so only assigning a different dictionary
                // object raises a notification.
                if (Equals(value, _precisionValue))
                {
                    return;
                }

                _precisionValue = value;
                NotifyOfPropertyChange(nameof(PrecisionScaleValueDictionary));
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
                // The filter runs before the notification, so CheckTrends and GraphPrecisionValue
                // already match the new window when listeners see the change.
                FilterForPrecisionValue(_selectedPrecisionValue);
                NotifyOfPropertyChange(nameof(SelectedPrecisionValue));
            }
        }

        public DateTimeMeasurementUnit GraphPrecisionValue
        {
            get => _graphPrecisionValue;
            set => Set(ref _graphPrecisionValue, value);
        }

        public List<DevExpress.Xpf.Charts.ChartControl> ChartControl { get; set; }

        private decimal ConvertToGb(decimal byteValue)
        {
            // Divides by 1024 three times and rounds to two decimal places; for example,
            // 1610612736 bytes gives 1.5.
            return Math.Round(byteValue / 1024 / 1024 / 1024, 2);
        }

    }

    public class FileSizeTrendDiagramModel
    {
        public DateTime ExecutedAt { get; set; }

        /// <summary>
        /// Initialize sets this to 1 for every entry.
        /// </summary>
        public int SeriesDataMember { get; set; }

        /// <summary>
        /// Holds the FileSizeCheckOutput whose byte count Initialize has already turned into
        /// gigabytes.
        /// </summary>
        public object CheckOutput { get; set; }
    }
}
