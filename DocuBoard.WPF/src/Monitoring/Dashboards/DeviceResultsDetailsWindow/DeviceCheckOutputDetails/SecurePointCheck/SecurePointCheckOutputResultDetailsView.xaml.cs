/*
 * Pairs a WPF view with a Caliburn.Micro screen that shows the output of a SecurePoint check. The
 * dashboard calls Initialize through ICheckOutputResultViewModel with the common check arguments.
 * Only the check name and the typed output are kept, and both are published through Set so bound
 * controls update when they change.
 */
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Shared;
using RMM.Checks.Shared.Entities.SecurePointCheck;
using System;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SecurePointCheck
{
    /// <summary>
    ///     Interaktionslogik für SecurePointCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class SecurePointCheckOutputResultDetailsView
    {
        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von SecurePointCheckOutputResultDetailsView.
        /// </summary>
        public SecurePointCheckOutputResultDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion Constructor
    }

    /// <summary>
    /// Screen for SecurePoint check details. The localized title is set in the constructor, and the
    /// name and output stay unset until Initialize runs.
    /// </summary>
    public class SecurePointCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Fields

        private string _name;
        private SecurePointCheckOutput _checkOutput;

        #endregion Fields

        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von SecurePointCheckOutputResultDetailsViewModel.
        /// </summary>
        public SecurePointCheckOutputResultDetailsViewModel()
        {
            this.DisplayName = LocalizedStrings.SecurePointCheckOutputResultDetailsViewModel_SecurePointCheckOutputResultDetailsViewModel_SecurePoint_Check_Details;
        }

        #endregion Constructor

        #region Methods
        /// <summary>
        /// The four self-healing arguments default to null, so callers may omit them. Execution
        /// time, result, input and ids are accepted but not stored. The method returns an already
        /// completed task.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput = null, object checkSelfHealingInput = null, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            this.Name = name;
            // A non-matching output type becomes null through the as cast and replaces any earlier
            // output.
            this.CheckOutput = checkOutput as SecurePointCheckOutput;
            return Task.CompletedTask;
        }

        #endregion Methods

        #region Properties

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public SecurePointCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        #endregion Properties
    }
}
