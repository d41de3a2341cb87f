/*
 * Turns hard drive check outputs into one chart view model per drive letter. Initialize flattens
 * every result of every output into a HarddriveModel row and converts its sizes from bytes to GB.
 * It then groups the rows by drive letter and derives warning and error levels from the input
 * limits for each group. Each group also gets a two-slice pie built from its newest row.
 * HarddriveModel is the mutable row that both the trend data and the pie read, and
 * HarddrivePieChartModel is one pie slice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using GarteRex.Common.Extensions;
using RMM.Checks.Shared.Entities.HardDriveCheck;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Harddrive.Charts;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.Diagrams.Harddrive
{
    /// <summary>
    /// Each instance returned by Initialize wraps the chart of one drive. The instance Initialize
    /// is called on serves only as a builder.
    /// </summary>
    public class HardDriveCheckTrendModel : PropertyChangedBase
    {
        private HarddriveChartViewModel _harddriveChartViewModel;

        public BindableCollection<HardDriveCheckTrendModel> Initialize(List<HardDriveCheckOutput> checkOutputs, HardDriveCheckInput input)
        {
            var values = new List<HarddriveModel>();
            foreach (var checkOutput in checkOutputs)
            {
                // Rows for the same drive from different outputs land in one list here and are
                // grouped by letter further down.
                values.AddRange(checkOutput.Results.EmptyIfNull().Select(x => new HarddriveModel(x)));
            }

            // After this, Capacity and Free are in GB rounded to 2 places, and every later
            // calculation relies on that.
            values.ForEach(x => x.Capacity = ConvertToGb(x.Capacity));
            values.ForEach(x => x.Free = ConvertToGb(x.Free));

            var diskLetters = values.Select(x => x.DriveLetter).Distinct().ToList();

            var returnvalue = new BindableCollection<HardDriveCheckTrendModel>();
            var warningLimit = input.WarningLimit.Limit;
            var errorLimit = input.ErrorLimit.Limit;
            foreach (var drive in diskLetters)
            {
                // Results with no drive letter are dropped, because they cannot be grouped into a
                // drive chart.
                if (string.IsNullOrWhiteSpace(drive))
                {
                    continue;
                }

                // The group is never empty because each letter was taken from values, so Max below
                // and FirstOrDefault in the label always find a row.
                var valuesForLabel = new BindableCollection<HarddriveModel>(values.Where(x => x.DriveLetter == drive));
                // The largest capacity ever reported for the drive is used, so the limits stay
                // stable if the reported size changes.
                var maxValue = valuesForLabel.Max(x => x.Capacity);

                // The level is maxValue minus the limit, rounded to whole GB. A fixed limit is a
                // byte amount converted to GB; otherwise the limit is a fraction of maxValue. For
                // example, 500 GB with a fraction of 0.1 gives 450, and a fixed 10737418240 bytes
                // gives 500 - 10 = 490.
                returnvalue.Add(new HardDriveCheckTrendModel
                {
                    HarddriveChartViewModel = new HarddriveChartViewModel
                    {
                        AllHarddriveResultTrendsOfThisDrive = valuesForLabel,
                        MaxCapacity = maxValue,
                        WarningLevel = input.WarningLimit.LimitIsFixed ? Math.Round(maxValue - ConvertToGb(warningLimit), 0) : Math.Round(maxValue - maxValue * input.WarningLimit.Limit, 0),
                        ErrorLevel = input.ErrorLimit.LimitIsFixed ? Math.Round(maxValue - ConvertToGb(errorLimit), 0) : Math.Round(maxValue - maxValue * input.ErrorLimit.Limit, 0),
                        PieChart = GeneratePieChart(valuesForLabel),
                        DriveLetter = LocalizedStrings.HardriveTrendDiagramViewModel_Initialize_Festplatte + valuesForLabel.FirstOrDefault()?.DriveLetter
                    }
                });
            }

            return returnvalue;
        }

        private BindableCollection<HarddrivePieChartModel> GeneratePieChart(IEnumerable<HarddriveModel> trends)
        {
            // The pie shows only the newest result. With no result, both slices are 0.
            var harddriveModel = trends.OrderByDescending(x => x.Date).FirstOrDefault();

            var returnValue = new BindableCollection<HarddrivePieChartModel>();
            returnValue.Add(new HarddrivePieChartModel
            {
                Label = LocalizedStrings.HardriveTrendDiagramViewModel_GeneratePieChart_Frei,
                Color = DashboardColors.HarddriveFree,
                Value = harddriveModel?.Free ?? 0
            });
            // The used slice is Capacity minus Free of the newest row, so both slices add up to
            // that row's capacity, not to maxValue. For example, 465.76 and 120.50 give 345.26. If
            // either operand is null, the difference is null and the slice becomes 0.
            returnValue.Add(new HarddrivePieChartModel
            {
                Label = LocalizedStrings.HardriveTrendDiagramViewModel_GeneratePieChart_Belegt,
                Color = DashboardColors.HarddriveUsed,
                Value = (harddriveModel?.Capacity - harddriveModel?.Free) ?? 0
            });

            return returnValue;
        }

        public HarddriveChartViewModel HarddriveChartViewModel
        {
            get => _harddriveChartViewModel;
            set => Set(ref _harddriveChartViewModel, value);
        }

        /// <summary>
        /// Binary GB, for example 1073741824 bytes gives 1.00.
        /// </summary>
        private decimal ConvertToGb(decimal byteValue)
        {
            // The rounding happens once, after all three divisions. For example, 500107862016
            // bytes gives 465.7617…, stored as 465.76.
            return Math.Round(byteValue / 1024 / 1024 / 1024, 2);
        }
    }

    public class HarddriveModel
    {
        /// <summary>
        /// The raw values are copied unchanged, so Capacity and Free are in bytes until Initialize
        /// converts them.
        /// </summary>
        public HarddriveModel(HardDriveCheckResult result)
        {
            Date = result.Date;
            DriveLetter = result.DriveLetter;
            Capacity = result.Capacity;
            Free = result.Free;
        }
        public DateTime Date { get; set; }
        public string DriveLetter { get; set; }
        /// <summary>
        /// Used is computed on each read from the current Capacity and Free, so it is in GB only
        /// after the conversion in Initialize.
        /// </summary>
        public decimal Used => Capacity - Free;
        public decimal Free { get; set; }
        public decimal Capacity { get; set; }
    }

    /// <summary>
    /// Value holds GB, as produced by GeneratePieChart.
    /// </summary>
    public class HarddrivePieChartModel
    {
        public string Label { get; set; }
        public string Color { get; set; }
        public decimal Value { get; set; }
    }
}
