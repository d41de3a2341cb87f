/*
 * Shows the result of an SNMP check as one row per queried OID. Initialize receives the typed
 * output and input from the dashboard and stores them with the name, execution time and overall
 * result. It then builds CheckResults by turning each OID result into a
 * SnmpCheckOutputDetailModel. Each row's label is looked up in the OID requests of the input, so
 * output and input must both be set before the rows are built. Every property raises change
 * notification through Caliburn.Micro's Set.
 */
using System.Windows;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.SNMPCheck;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using GarteRex.Common.Extensions;
using DocuBoard.WPF.Resources;
using GarteRex.Common;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.SNMPCheck
{
    /// <summary>
    ///     Interaktionslogik für SnmpCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class SnmpCheckOutputResultDetailsView
    {
        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von SnmpCheckOutputResultDetailsView.
        /// </summary>
        public SnmpCheckOutputResultDetailsView()
        {
            this.InitializeComponent();
        }

        #endregion Constructor
    }

    /// <summary>
    /// One display row for a single OID result. Its values are copied once in the constructor, and
    /// reassigning any of them later raises PropertyChanged for that property.
    /// </summary>
    public class SnmpCheckOutputDetailModel : PropertyChangedBase
    {
        #region Fields

        private string _oidServiceName;
        private string _oid;
        private string _rawResult;
        private string _returnValueMessage;
        private MonCheckResult _result;

        #endregion Fields

        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von SnmpCheckOutputDetailModel.
        /// </summary>
        public SnmpCheckOutputDetailModel(SNMPOidResult snmpOidResult, string oidServiceName)
        {
            // snmpOidResult is dereferenced for every field, so it must not be null.
            // oidServiceName may be null when Initialize finds no matching request.
            this.OidServiceName = oidServiceName;
            this.Oid = snmpOidResult.Oid;
            this.RawResult = snmpOidResult.RawResult;
            this.ReturnValueMessage = snmpOidResult.ReturnValueMessage;
            // The explicit cast converts the stored result value into MonCheckResult, so a row
            // uses the same result type as the screen's overall CheckResult.
            this.Result = (MonCheckResult)snmpOidResult.Result;
        }

        #endregion Constructor

        #region Properties

        public string OidServiceName
        {
            get => _oidServiceName;
            set => Set(ref _oidServiceName, value);
        }

        public string Oid
        {
            get => _oid;
            set => Set(ref _oid, value);
        }

        public string RawResult
        {
            get => _rawResult;
            set => Set(ref _rawResult, value);
        }

        public string ReturnValueMessage
        {
            get => _returnValueMessage;
            set => Set(ref _returnValueMessage, value);
        }

        public MonCheckResult Result
        {
            get => _result;
            set => Set(ref _result, value);
        }

        #endregion Properties
    }

    /// <summary>
    /// Screen for SNMP check details. The row list and the localized title are set in the
    /// constructor, and all other data arrives through Initialize.
    /// </summary>
    public class SnmpCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        #region Fields

        private SNMPCheckOutput _checkOutput;
        private string _name;
        private DateTime _executedAt;
        private MonCheckResult _checkResult;
        /// <summary>
        /// Created empty in the constructor. Initialize fills it in place and never replaces it.
        /// </summary>
        private List<SnmpCheckOutputDetailModel> _checkResults;
        private SNMPCheckInput _snmpCheckInput;

        #endregion Fields

        #region Constructor

        /// <summary>
        ///     Initialisiert eine neue Instanz von SnmpCheckOutputResultDetailsViewModel.
        /// </summary>
        public SnmpCheckOutputResultDetailsViewModel()
        {
            this.CheckResults = new List<SnmpCheckOutputDetailModel>();
            this.DisplayName = LocalizedStrings.SnmpCheckOutputResultDetailsViewModel_SnmpCheckOutputResultDetailsViewModel_SNMPCheckDetails;
        }

        #endregion Constructor

        #region Properties

        public SNMPCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        public SNMPCheckInput SnmpCheckInput
        {
            get => _snmpCheckInput;
            set => Set(ref _snmpCheckInput, value);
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

        public List<SnmpCheckOutputDetailModel> CheckResults
        {
            get => _checkResults;
            set => Set(ref _checkResults, value);
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Steps run in a fixed order: the typed output and input first, then the scalar values,
        /// then the rows. The rows depend on both CheckOutput and SnmpCheckInput being set.
        /// </summary>
        public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null)
        {
            // The pattern match keeps the previous CheckOutput when another output type arrives,
            // instead of overwriting it with null.
            if (checkOutput is SNMPCheckOutput snmpCheckOutput)
            {
                this.CheckOutput = snmpCheckOutput;
            }

            if (checkInput is SNMPCheckInput snmpCheckInput)
            {
                this.SnmpCheckInput = snmpCheckInput;
            }

            this.Name = name;
            this.ExecutedAt = executedAt;
            this.CheckResult = checkResult;

            // Rows are built only when the output holds at least one OID result. Otherwise
            // CheckResults stays as it was.
            if (this.CheckOutput.OidResults.EmptyIfNull().Any())
            {
                // Rows are appended to the existing list, ordered by OID as text. For example,
                // "1.3.6.1.10" sorts ahead of "1.3.6.1.2" because '1' comes before '2' at the
                // first differing character. A row's label is the Description of the first request
                // whose Settings.Oid equals the result's OID, ignoring case. With no match, ?.
                // yields a null label.
                this.CheckResults.AddRange(this.CheckOutput.OidResults.OrderBy(x => x.Oid).Select(x => new SnmpCheckOutputDetailModel(x, this.SnmpCheckInput.OidRequests.FirstOrDefault(y => y.Settings.Oid.Equals(x.Oid, StringComparison.InvariantCultureIgnoreCase))?.Settings.Description)));
            }
            // All work above is synchronous, so the returned task is already complete.
            return Task.CompletedTask;
        }

        #endregion Methods
    }
}
