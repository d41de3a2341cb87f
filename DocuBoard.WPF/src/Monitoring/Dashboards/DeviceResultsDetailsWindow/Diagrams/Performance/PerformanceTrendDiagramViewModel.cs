/*
 * Prepares the data for a CPU and memory trend chart from device check results. Initialize sorts
 * the trends by execution time, keeps the performance outputs, turns their fractions into
 * percentages, colours each point by check result and fills gaps longer than one calendar day with
 * zero-valued placeholder points. The full sorted list is kept as the history, and
 * FilterForPrecisionValue exposes through CheckTrends only the points inside a window ending now,
 * setting the matching axis unit. Changing SelectedPrecisionValue reruns that filter. Threshold
 * percentages come from the first trend's check input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using DevExpress.Xpf.Charts;
using RMM.Checks.Shared.Entities.PerformanceCheck;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Performance
{
    public sealed class PerformanceTrendDiagramViewModel : Screen, IBaseDiagram
    {
        private Dictionary<string, DateTimeMeasureUnit> _precisionValue;
        private DateTimeMeasureUnit _selectedPrecisionValue;
        public EventHandler SendAsMailEvent;
        /// <summary>
        /// Complete sorted point history; each filter run reads from it and never changes it.
        /// </summary>
        private List<PerformanceTrendDiagramModel> _originalInput;
        private BindableCollection<PerformanceTrendDiagramModel> _checkTrends;
        private DateTimeMeasurementUnit _graphPrecisionValue;
        public PerformanceTrendDiagramViewModel()
        {
            PrecisionScaleValueDictionary = new Dictionary<string, DateTimeMeasureUnit>
            {
                {LocalizedStrings.PerformanceTrendDiagramViewModel_GraphPrecisionValue_Stunde, DateTimeMeasureUnit.Hour},
                {LocalizedStrings.PerformanceTrendDiagramViewModel_GraphPrecisionValue_Tag, DateTimeMeasureUnit.Day},
                {LocalizedStrings.PerformanceTrendDiagramViewModel_GraphPrecisionValue_Woche, DateTimeMeasureUnit.Week},
                {LocalizedStrings.PerformanceTrendDiagramViewModel_PrecisionValue_Monat, DateTimeMeasureUnit.Month},
                {LocalizedStrings.PerformanceTrendDiagramViewModel_PrecisionValue_Jahr, DateTimeMeasureUnit.Year}
            };
            SelectedPrecisionValue = DateTimeMeasureUnit.Day;
        }

        /// <summary>
        /// Set raises a change notification, so the chart rebinds each time the filter replaces the
        /// collection.
        /// </summary>
        public BindableCollection<PerformanceTrendDiagramModel> CheckTrends
        {
            get => _checkTrends;
            set => Set(ref _checkTrends, value);
        }

        /// <summary>
        /// Whole-number percentages written by SetThresholdValues; the Text properties compute
        /// their strings from them on every read, e.g. 80 gives "80%".
        /// </summary>
        public decimal WarningLevelCpu { get; set; }
        public decimal ErrorLevelCpu { get; set; }

        public string WarningLevelCpuText => $"{WarningLevelCpu}%";
        public string ErrorLevelCpuText => $"{ErrorLevelCpu}%";
        public decimal WarningLevelRam { get; set; }
        public decimal ErrorLevelRam { get; set; }

        public string WarningLevelRamText => $"Warnschwelle: {WarningLevelRam}%";
        public string ErrorLevelRamText => $"{ErrorLevelRam}%"; 

        public Dictionary<string, DateTimeMeasureUnit> PrecisionScaleValueDictionary
        {
            get => _precisionValue;
            set
            {
                if (Equals(value, _precisionValue))
                {
                    return;
                }
                _precisionValue = value;
                NotifyOfPropertyChange(() => PrecisionScaleValueDictionary);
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
                // The filter runs before the notification, so listeners see CheckTrends already
                // matching the new unit.
                FilterForPrecisionValue(_selectedPrecisionValue);
                NotifyOfPropertyChange(() => SelectedPrecisionValue);
            }
        }

        /// <summary>
        /// Axis unit that FilterForPrecisionValue pairs with each window, e.g. Hour for the one-day
        /// window.
        /// </summary>
        public DateTimeMeasurementUnit GraphPrecisionValue
        {
            get => _graphPrecisionValue;
            set => Set(ref _graphPrecisionValue, value);
        }

        public List<ChartControl> ChartControl { get; set; }

        public void Initialize(List<DeviceCheckTrendModel> trends)
        {
            List<PerformanceTrendDiagramModel> diagramTrends = new List<PerformanceTrendDiagramModel>();
            // Sorting is required because gap detection compares each run with the next one in the
            // list.
            List<DeviceCheckTrendModel> orderedTrends = trends.OrderBy(x => x.ExecutedAt).ToList();
            for (var i = 0; i < orderedTrends.Count; i++)
            {
                // Points are made only for performance outputs that carry at least one of the two
                // results.
                if (!(orderedTrends[i].CheckOutput is PerformanceCheckOutput output))
                    continue;
                if (output.MemoryResult is null && output.ProcessorResult is null)
                    continue;
                // Scales fractions to percent on the output object itself, e.g. 0.42 becomes 42;
                // the point below stores that same object.
                if (output.ProcessorResult is not null)
                    output.ProcessorResult.PercentResult *= 100;
                if (output.MemoryResult is not null)
                    output.MemoryResult.PercentResult *= 100;
                diagramTrends.Add(new PerformanceTrendDiagramModel
                {
                    ExecutedAt = orderedTrends[i].ExecutedAt,
                    SeriesDataMember = 1,
                    CheckOutput = orderedTrends[i].CheckOutput,
                    Color = ChooseColor(orderedTrends[i].CheckResult)
                });
                // The last run has no successor, so there is no gap to fill after it.
                if (i + 1 > orderedTrends.Count - 1)
                    continue;
                // Dates are compared without times: 23:00 to 01:00 the next day gives 1 and adds
                // no fillers, and Monday 10:00 to Thursday 09:00 gives 3.
                var dayDiff = (orderedTrends[i + 1].ExecutedAt.Date - orderedTrends[i].ExecutedAt.Date).TotalDays;
                if (!(dayDiff > 1))
                    continue;
                // With dayDiff 3 the fillers are run+1h and run+1d for j=1, then next−1h and
                // run+2d for j=2. With dayDiff 2, j=1 meets both conditions and adds run+1h,
                // next−1h and run+1d.
                for (var j = 1; j < dayDiff; j++)
                {
                    // A zero point one hour after the real run makes the line drop right after it
                    // instead of sloping across the gap.
                    if (j == 1)
                    {
                        diagramTrends.Add(new PerformanceTrendDiagramModel
                        {
                            ExecutedAt = orderedTrends[i].ExecutedAt.AddHours(1),
                            SeriesDataMember = 1,
                            CheckOutput = new PerformanceCheckOutput
                            {
                                ProcessorResult = new PerformanceCheckResult
                                {
                                    PercentResult = 0
                                },
                                MemoryResult = new PerformanceCheckResult
                                {
                                    PercentResult = 0
                                }
                            },
                            Color = DashboardColors.NotApplicable
                        });
                    }

                    // A zero point one hour before the next real run makes the line rise only just
                    // before that run.
                    if (j == (int) dayDiff - 1)
                    {
                        diagramTrends.Add(new PerformanceTrendDiagramModel
                        {
                            ExecutedAt = orderedTrends[i + 1].ExecutedAt.AddHours(-1),
                            SeriesDataMember = 1,
                            CheckOutput = new PerformanceCheckOutput
                            {
                                ProcessorResult = new PerformanceCheckResult
                                {
                                    PercentResult = 0
                                },
                                MemoryResult = new PerformanceCheckResult
                                {
                                    PercentResult = 0
                                }
                            },
                            Color = DashboardColors.NotApplicable
                        });
                    }

                    // One zero point per whole missing day, all coloured as not applicable.
                    diagramTrends.Add(new PerformanceTrendDiagramModel
                    {
                        ExecutedAt = orderedTrends[i].ExecutedAt.AddDays(j),
                        SeriesDataMember = 1,
                        CheckOutput = new PerformanceCheckOutput
                        {
                            ProcessorResult = new PerformanceCheckResult
                            {
                                PercentResult = 0
                            },
                            MemoryResult = new PerformanceCheckResult
                            {
                                PercentResult = 0
                            }
                        },
                        Color = DashboardColors.NotApplicable
                    });
                }
            }
            // The fillers are appended out of time order (next−1h comes before run+2d), so the
            // list is sorted again before it is stored.
            _originalInput = new List<PerformanceTrendDiagramModel>(
                diagramTrends.OrderBy(x => x.ExecutedAt).ToList());
            // Filters with Day rather than the current SelectedPrecisionValue and leaves that
            // property unchanged.
            FilterForPrecisionValue(DateTimeMeasureUnit.Day);
            // The thresholds are read from the first trend in the unsorted input; without a
            // performance input they keep their current values.
            var input = trends.FirstOrDefault()?.CheckInput as PerformanceCheckInput;
            if (input == null)
                return;
            SetThresholdValues(input);
        }

        private void FilterForPrecisionValue(DateTimeMeasureUnit scale)
        {
            // Before Initialize the history is null, so the constructor's Day assignment lands
            // here and leaves CheckTrends unset.
            if (!_originalInput.EmptyIfNull().Any())
            {
                return;
            }
            switch (scale)
            {
                case DateTimeMeasureUnit.Hour:
                    // Every window is measured back from DateTime.Now at the time of filtering, so
                    // the same history shows fewer points as time passes.
                    CheckTrends = new BindableCollection<PerformanceTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddHours(-2)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Minute;
                    break;
                case DateTimeMeasureUnit.Day:
                    CheckTrends = new BindableCollection<PerformanceTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddDays(-1)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Hour;
                    break;
                case DateTimeMeasureUnit.Week:
                    CheckTrends = new BindableCollection<PerformanceTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddDays(-7)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Day;
                    break;
                case DateTimeMeasureUnit.Month:
                    CheckTrends = new BindableCollection<PerformanceTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddDays(-30)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Week;
                    break;
                case DateTimeMeasureUnit.Year:
                    // The year window spans 360 days, not 365.
                    CheckTrends = new BindableCollection<PerformanceTrendDiagramModel>(_originalInput.Where(x => x.ExecutedAt >= DateTime.Now.AddDays(-360)));
                    GraphPrecisionValue = DateTimeMeasurementUnit.Month;
                    break;
                default:
                    // Any other DateTimeMeasureUnit throws, so the precision selector must offer
                    // only the five mapped units.
                    throw new ArgumentOutOfRangeException(nameof(scale), scale, null);
            }
        }

        private void SetThresholdValues(PerformanceCheckInput input)
        {
            // A fraction becomes a rounded whole percent, e.g. 0.75 gives 75; a missing
            // configuration gives 0.
            WarningLevelCpu = input.ProcessorCheckConfiguration == null ? 0 : (decimal)Math.Round(input.ProcessorCheckConfiguration.WarningPercent * 100, 0);
            ErrorLevelCpu = input.ProcessorCheckConfiguration == null ? 0 : (decimal)Math.Round(input.ProcessorCheckConfiguration.ErrorPercent * 100, 0);
            WarningLevelRam = input.MemoryCheckConfiguration == null ? 0 : (decimal)Math.Round(input.MemoryCheckConfiguration.WarningPercent * 100, 0);
            ErrorLevelRam = input.MemoryCheckConfiguration == null ? 0 : (decimal)Math.Round(input.MemoryCheckConfiguration.ErrorPercent * 100, 0);
        }

        private string ChooseColor(MonCheckResult trendCheckResult)
        {
            // Any check result other than the three mapped ones throws, which aborts Initialize
            // partway through building the points.
            return trendCheckResult switch
            {
                MonCheckResult.Success => DashboardColors.Success,
                MonCheckResult.Error => DashboardColors.Error,
                MonCheckResult.Warning => DashboardColors.Warning,
                _ => throw new ArgumentOutOfRangeException(nameof(trendCheckResult), trendCheckResult, null)
            };
        }
    }
}
