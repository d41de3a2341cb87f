/*
 * Presents the input and output of an SSL check alongside the check's name, execution time and
 * overall result. The dashboard calls Initialize through ICheckOutputResultViewModel, and the
 * screen copies the values into properties bound by the view. Each setter goes through
 * Caliburn.Micro's Set, so PropertyChanged is raised only for values that differ from the stored
 * ones.
 */
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Shared;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.SslCheck;
using System;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using GarteRex.Common;
using GarteRex.Common.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SSLCheck
{
    /// <summary>
    ///     Interaktionslogik für SslCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class SslCheckOutputResultDetailsView
    {
        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von SslCheckOutputResultDetailsView.
        /// </summary>
        public SslCheckOutputResultDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion Constructor
    }

    /// <summary>
    /// Screen for SSL check details. Its title is a localized string set in the constructor, and
    /// the check data comes only from Initialize.
    /// </summary>
    public class SslCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Fields

        private SslCheckOutput _checkOutput;
        private SslCheckInput _checkInput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;

        #endregion Fields

        #region Constructor

        public SslCheckOutputResultDetailsViewModel()
        {
            this.DisplayName = LocalizedStrings.SslCheckOutputResultDetailsViewModel_SslCheckOutputResultDetailsViewModel_SSLCheckDetails;
        }

        #endregion Constructor

        #region Properties

        public SslCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        public SslCheckInput CheckInput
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
        /// Completes at once with an already finished task. The check id, device id and
        /// self-healing arguments are not used by this screen.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            // The as cast turns an output or input of another type into null. Calling Initialize
            // again therefore overwrites, and may clear, what an earlier call stored.
            this.CheckOutput = checkOutput as SslCheckOutput;
            this.CheckInput = checkInput as SslCheckInput;
            this.Name = name;
            this.ExecutedAt = executedAt;
            this.CheckResult = checkResult;
            return Task.CompletedTask;
        }
        #endregion Methods
    }
}
