/*
 * Shows the input and output of an SQL check together with the check's name, execution time and
 * overall result. The dashboard passes these values to Initialize through
 * ICheckOutputResultViewModel. The screen stores them in properties whose setters use
 * Caliburn.Micro's Set, so bound controls refresh each time a value actually changes.
 */
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.SqlCheck;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using System;
using Bradefen.Interfaces.RMMMonitoring;
using GarteRex.Common;
using GarteRex.Common.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SQLCheck
{
    /// <summary>
    ///     Interaktionslogik für SqlCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class SqlCheckOutputResultDetailsView
    {
        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von SqlCheckOutputResultDetailsView.
        /// </summary>
        public SqlCheckOutputResultDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion Constructor
    }
    /// <summary>
    /// Screen for SQL check details. The constructor only sets the localized title, so every other
    /// property keeps its default value until Initialize runs.
    /// </summary>
    public class SqlCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Fields

        private SqlCheckOutput _checkOutput;
        private SqlCheckInput _checkInput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;

        #endregion Fields

        #region Constructor

        public SqlCheckOutputResultDetailsViewModel()
        {
            this.DisplayName = LocalizedStrings.SqlCheckOutputResultDetailsViewModel_SqlCheckOutputResultDetailsViewModel_SQLCheckDetails;
        }

        #endregion Constructor

        #region Properties

        public SqlCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        public SqlCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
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

        #endregion Properties

        #region Methods

        /// <summary>
        /// Runs synchronously and returns a completed task. The ids and the self-healing arguments
        /// are accepted only to satisfy the interface.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            // Both as casts yield null for a mismatched type and replace any earlier value. A call
            // with the wrong entity types therefore leaves the view with a null output or input.
            this.CheckOutput = checkOutput as SqlCheckOutput;
            this.CheckInput = checkInput as SqlCheckInput;
            this.Name = name;
            this.ExecutedAt = executedAt;
            this.CheckResult = checkResult;
            return Task.CompletedTask;
        }
        #endregion Methods
    }
}
