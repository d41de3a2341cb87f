/*
 * Pairs a WPF view with a Caliburn.Micro screen that shows the output of a RAID controller check.
 * The dashboard calls Initialize through ICheckOutputResultViewModel and passes the common set of
 * check arguments. This screen keeps only the check name and the typed output, and bound controls
 * read them from its properties. Both setters go through Set, so PropertyChanged fires only when
 * the new value differs from the stored one.
 */
using System.Windows;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.RaidControllerCheck;
using System.Threading.Tasks;
using Caliburn.Micro;
using System;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.RaidCheck
{
    /// <summary>
    ///     Interaktionslogik für RaidControllerCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class RaidControllerCheckOutputResultDetailsView
    {
        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von RaidControllerCheckOutputResultDetailsView.
        /// </summary>
        public RaidControllerCheckOutputResultDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion Constructor
    }

    /// <summary>
    /// Sealed screen whose title comes from a localized string in the constructor. Its bound
    /// properties stay empty until Initialize has run.
    /// </summary>
    public sealed class RaidControllerCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Fields

        private string _name;
        private RaidControllerCheckOutput _checkOutput;

        #endregion Fields

        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von RaidControllerCheckOutputResultDetailsViewModel.
        /// </summary>
        public RaidControllerCheckOutputResultDetailsViewModel()
        {
            this.DisplayName = LocalizedStrings.RaidControllerCheckOutputResultDetailsViewModel_RaidControllerCheckOutputResultDetailsViewModel_RAID_Controller_Check_Details;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Completes synchronously and returns an already finished task. The execution time,
        /// result, input, ids and self-healing arguments are accepted for the shared interface but
        /// are not kept here.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput = null, object checkSelfHealingInput = null, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            this.Name = name;
            // The as cast leaves CheckOutput null, without throwing, when an output of another
            // type arrives. The view then shows no RAID data.
            this.CheckOutput = checkOutput as RaidControllerCheckOutput;
            return Task.CompletedTask;
        }

        #endregion Methods

        #region Properties

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public RaidControllerCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        #endregion Properties
    }
}
