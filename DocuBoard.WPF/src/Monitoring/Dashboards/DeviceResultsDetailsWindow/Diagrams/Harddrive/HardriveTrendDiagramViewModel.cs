/*
 * View model for a hard-drive trend diagram made of one chart view model per trend entry.
 * Initialize turns the raw check trends into HardDriveCheckTrendModel entries, using the first
 * trend's input for all of them. It then listens on each entry's chart view model, and when that
 * model reports a new ChartControl, its charts are appended to this class's ChartControl list. The
 * precision and label setters store their value locally and then push it down to every entry's
 * chart view model, so CheckTrends must be populated before they fire with a new value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Caliburn.Micro;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Charts;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Harddrive.Charts;
using RMM.Checks.Shared.Entities.HardDriveCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Harddrive
{
    public class HardriveTrendDiagramViewModel : PropertyChangedBase, IBaseDiagram
    {
        /// <summary>
        /// Backing field mapping localized precision labels, as shown in a selector, to chart
        /// measure units.
        /// </summary>
        private Dictionary<string, DateTimeMeasureUnit> _precisionValue;
        private DateTimeMeasureUnit _selectedPrecisionValue;
        private bool _showLabel;
        public HardriveTrendDiagramViewModel()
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
        /// Trend entries built by Initialize; the SelectedPrecisionValue and ShowLabel setters walk
        /// this collection to update each entry's chart view model.
        /// </summary>
        public BindableCollection<HardDriveCheckTrendModel> CheckTrends { get; set; }

        public void Initialize(List<DeviceCheckTrendModel> trends)
        {
            // Cast<T> throws InvalidCastException as soon as an output is of another type, so
            // every trend must carry a hard-drive output.
            List<HardDriveCheckOutput> outputs = trends.Select(x => x.CheckOutput).Cast<HardDriveCheckOutput>().ToList();

            // Only the first trend's input is read and applied to all outputs; an empty list or a
            // non-hard-drive input makes Initialize return without touching CheckTrends.
            HardDriveCheckInput input = trends.FirstOrDefault()?.CheckInput as HardDriveCheckInput;
            if (input == null)
            {
                return;
            }

            BindableCollection<HardDriveCheckTrendModel> trendsList = new HardDriveCheckTrendModel().Initialize(outputs, input);

            // Subscribing before CheckTrends is assigned means a chart view model that publishes
            // its charts right away is already heard.
            trendsList.ForEach(trend => { trend.HarddriveChartViewModel.PropertyChanged += HarddriveChartViewModelOnPropertyChanged; });

            CheckTrends = trendsList;
        }

        private void HarddriveChartViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every other property change on a chart view model is ignored here.
            if (e.PropertyName != nameof(HarddriveChartViewModel.ChartControl))
            {
                return;
            }

            // List.AddRange appends without checking, so each ChartControl notification from the
            // same sender adds that sender's charts again.
            ChartControl.AddRange(((HarddriveChartViewModel)sender).ChartControl);
        }

        public Dictionary<string, DateTimeMeasureUnit> PrecisionScaleValueDictionary
        {
            get => _precisionValue;
            set
            {
                // Equals on dictionaries compares references, so only assigning a different
                // instance raises a notification.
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
                // The new unit is forwarded to every entry's chart view model before this model's
                // own change notification.
                CheckTrends.ForEach(trend => { trend.HarddriveChartViewModel.SelectedPrecisionValue = _selectedPrecisionValue; });
                NotifyOfPropertyChange(() => SelectedPrecisionValue);
            }
        }

        public bool ShowLabel
        {
            get => _showLabel;
            set
            {
                if (value == _showLabel)
                {
                    return;
                }
                _showLabel = value;
                // Unlike SelectedPrecisionValue, the notification here is raised before the value
                // is forwarded to the entries.
                NotifyOfPropertyChange(() => ShowLabel);
                CheckTrends.ForEach(trend =>
                {
                    trend.HarddriveChartViewModel.ShowLabel = value;
                });
            }
        }

        /// <summary>
        /// Charts gathered from the entries' chart view models through
        /// HarddriveChartViewModelOnPropertyChanged.
        /// </summary>
        public List<ChartControl> ChartControl { get; set; }
    }
}
