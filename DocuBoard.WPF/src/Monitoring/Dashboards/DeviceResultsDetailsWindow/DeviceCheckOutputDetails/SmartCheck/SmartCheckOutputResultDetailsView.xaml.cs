/*
 * Shows the results of a SMART check. Initialize stores the typed output together with the name,
 * execution time and overall result. The screen also holds a list of per-drive results and a pie
 * chart collection of ColoredPiePart segments, which the constructor creates empty and Initialize
 * does not fill. Properties raise change notifications through Caliburn.Micro's Set, so bound
 * controls update.
 */
using System.Windows;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.SmartCheck;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using GarteRex.Common;
using GarteRex.Common.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SmartCheck
{
    /// <summary>
    /// Plain data for one pie segment: a label, an integer size and a colour string. Its properties
    /// raise no change notifications, so a segment shown in a chart should be replaced rather than
    /// edited.
    /// </summary>
    public class ColoredPiePart
    {
        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von ColoredPiePart.
        /// </summary>
        public ColoredPiePart(string description, int value, string color)
        {
            this.Description = description;
            this.Value = value;
            this.Color = color;
        }

        #endregion Constructor

        #region Properties

        public string Description { get; set; }
        public int Value { get; set; }
        public string Color { get; set; }

        #endregion Properties

        /// <summary>
        /// Colour values are hex strings in #RRGGBB form, ready to pass as the color argument of a
        /// new segment.
        /// </summary>
        public static readonly string FlatRed = "#E74C3C";
        public static readonly string FlatGreen = "#2ECC71";
    }

    /// <summary>
    ///     Interaktionslogik für SmartCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class SmartCheckOutputResultDetailsView
    {
        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von SmartCheckOutputResultDetailsView.
        /// </summary>
        public SmartCheckOutputResultDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion Constructor
    }

    /// <summary>
    /// Screen for SMART check details. The constructor creates both collections and sets the
    /// localized title, so the bound lists are never null before Initialize.
    /// </summary>
    public class SmartCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Fields

        private SmartCheckOutput _checkOutput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;
        private List<SmartCheckHardDriveResult> _checkResults;
        private BindableCollection<ColoredPiePart> _pieChart;

        #endregion Fields

        #region Constructor

        public SmartCheckOutputResultDetailsViewModel()
        {
            // A BindableCollection reports adds and clears to the bound chart, so segments can
            // change in place without replacing the property.
            this.PieChart = new BindableCollection<ColoredPiePart>();
            this.CheckResults = new List<SmartCheckHardDriveResult>();
            this.DisplayName = LocalizedStrings.SmartCheckOutputResultDetailsViewModel_SmartCheckOutputResultDetailsViewModel_SmartCheckDetails;
        }

        #endregion Constructor

        #region Properties

        public SmartCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        public MonCheckResult CheckResult
        {
            get => _checkResult;
            set => Set(ref _checkResult, value);
        }

        public DateTime ExecutedAt
        {
            get => _executedAt;
            set => Set(ref _executedAt, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public List<SmartCheckHardDriveResult> CheckResults
        {
            get => _checkResults;
            set => Set(ref _checkResults, value);
        }

        public BindableCollection<ColoredPiePart> PieChart
        {
            get => _pieChart;
            set => Set(ref _pieChart, value);
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Runs synchronously and returns a completed task. The input and self-healing arguments
        /// are not used, and neither CheckResults nor PieChart is touched.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutpu, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            // An output of another type leaves CheckOutput unchanged instead of setting it to
            // null.
            if (checkOutput is SmartCheckOutput smartCheckOutput)
            {
                this.CheckOutput = smartCheckOutput;
            }

            this.Name = name;
            this.ExecutedAt = executedAt;
            this.CheckResult = checkResult;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Only empties the segment collection. The Clear is passed on to bound views through the
        /// BindableCollection's change notification.
        /// </summary>
        private void CreatePieChart()
        {
           this.PieChart.Clear();
        }

        #endregion Methods
    }
}
