using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities.ApplicationCheck;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.ApplicationCheck
{
    /// <summary>
    /// ViewModel for ApplicationCheckOutputResultDetailsView.
    /// </summary>
    public class ApplicationCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
    {
        /// <summary>
        /// Property for CheckOutput.
        /// </summary>
        private ApplicationCheckOutput _checkOutput;

        /// <summary>
        /// Property for CheckInput.
        /// </summary>
        private ApplicationCheckInput _checkInput;

        /// <summary>
        /// Property for SelfHealingOutput.
        /// </summary>
        private ApplicationSelfHealingOutput _selfHealingOutput;

        /// <summary>
        /// Property for SelfHealingInput.
        /// </summary>
        private ApplicationSelfHealingInput _selfHealingInput;

        /// <summary>
        /// Property for CheckAfterSelfHealingOutput.
        /// </summary>
        private ApplicationSelfHealingOutput _checkAfterSelfHealingOutput;

        /// <summary>
        /// * Property for Name.
        /// </summary>
        private string _name;

        /// <summary>
        /// Property for ExecutedAt.
        /// </summary>
        private DateTime _executedAt;

        /// <summary>
        /// Property for CheckResult.
        /// </summary>
        private MonCheckResult _checkResult;

        /// <summary>
        /// Property for CheckResults.
        /// </summary>
        private List<ApplicationCheckResult> _checkResults;

        /// <summary>
        /// Property for HasSelfHealingOutput.
        /// </summary>
        private bool _hasSelfHealingOutput;

        /// <summary>
        /// Property for HasSelfHealingInput.
        /// </summary>
        private bool _hasSelfHealingInput;

        /// <summary>
        /// Property for CheckAfterSelfHealingResult.
        /// </summary>
        private MonCheckResult _checkAfterSelfHealingResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationCheckOutputResultDetailsViewModel"/> class.
        /// </summary>
        public ApplicationCheckOutputResultDetailsViewModel()
        {
            // Initialize appends to this list rather than replacing it, so it must exist before
            // the first call.
            CheckResults = new List<ApplicationCheckResult>();
            DisplayName = LocalizedStrings.ApplicationCheckOutputResultDetailsViewModel_ApplicationCheckOutputResultDetailsViewModel_ApplicationCheckDetails;
        }

        /// <summary>
        /// Gets or sets the value of CheckOutput.
        /// </summary>
        public ApplicationCheckOutput CheckOutput
        {
            get => _checkOutput;
            set => Set(ref _checkOutput, value);
        }

        /// <summary>
        /// Gets or sets the value of CheckResult.
        /// </summary>
        public MonCheckResult CheckResult
        {
            get => _checkResult;
            set => Set(ref _checkResult, value);
        }

        /// <summary>
        /// Gets or sets the value of ExecutedAt.
        /// </summary>
        public DateTime ExecutedAt
        {
            get => _executedAt;
            set => Set(ref _executedAt, value);
        }

        /// <summary>
        /// Gets or sets the value of Name.
        /// </summary>
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        /// <summary>
        /// Gets or sets the value of CheckResults.
        /// </summary>
        public List<ApplicationCheckResult> CheckResults
        {
            get => _checkResults;
            set => Set(ref _checkResults, value);
        }

        /// <summary>
        /// Gets or sets the value of SelfHealingInput.
        /// </summary>
        public ApplicationSelfHealingInput SelfHealingInput
        {
            get => _selfHealingInput;
            set => Set(ref _selfHealingInput, value);
        }

        /// <summary>
        /// Gets or sets the value of SelfHealingOutput.
        /// </summary>
        public ApplicationSelfHealingOutput SelfHealingOutput
        {
            get => _selfHealingOutput;
            set => Set(ref _selfHealingOutput, value);
        }

        /// <summary>
        /// Gets or sets the value of CheckInput.
        /// </summary>
        public ApplicationCheckInput CheckInput
        {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }

        /// <summary>
        /// Gets or sets the value of HasSelfHealingOutput.
        /// </summary>
        public bool HasSelfHealingOutput
        {
            get => _hasSelfHealingOutput;
            set => Set(ref _hasSelfHealingOutput, value);
        }

        /// <summary>
        /// Gets or sets the value of HasSelfHealingInput.
        /// </summary>
        public bool HasSelfHealingInput
        {
            get => _hasSelfHealingInput;
            set => Set(ref _hasSelfHealingInput, value);
        }

        /// <summary>
        /// Gets or sets the value of CheckAfterSelfHealingOutput.
        /// </summary>
        public ApplicationSelfHealingOutput CheckAfterSelfHealingOutput
        {
            get => _checkAfterSelfHealingOutput;
            set => Set(ref _checkAfterSelfHealingOutput, value);
        }

        /// <summary>
        /// Gets or sets the value of CheckAfterSelfHealingResult.
        /// </summary>
        public MonCheckResult CheckAfterSelfHealingResult
        {
            get => _checkAfterSelfHealingResult;
            set => Set(ref _checkAfterSelfHealingResult, value);
        }

        /// <summary>
        /// Initializes the ViewModel.
        /// </summary>
        /// <param name="executedAt">The executed at.</param>
        /// <param name="checkI3D">The i3d of that check.</param>
        /// <param name="deviceI3D">The i3d of the device.</param>
        public Task Initialize(
            RMM.Checks.Shared.Entities.BaseCheckOutput checkOutput,
            DateTime executedAt,
            MonCheckResult checkResult,
            string name,
            object checkInput,
            int checkI3D,
            int deviceI3D,
            object checkSelfHealingOutput,
            object checkSelfHealingInput,
            object checkAfterSelfHealingResult = null,
            object checkAfterSelfHealingOutput = null)
        {
            // These "as" casts turn an input of the wrong type into null rather than throwing, so
            // each typed property may be null after Initialize.
            CheckOutput = checkOutput as ApplicationCheckOutput;
            CheckInput = checkInput as ApplicationCheckInput;
            SelfHealingOutput = checkSelfHealingOutput as ApplicationSelfHealingOutput;
            SelfHealingInput = checkSelfHealingInput as ApplicationSelfHealingInput;
            CheckAfterSelfHealingOutput = checkAfterSelfHealingOutput as ApplicationSelfHealingOutput;
            // Any value that is not a MonCheckResult, including null, falls back to the enum's
            // default value instead of throwing.
            CheckAfterSelfHealingResult = checkAfterSelfHealingResult is MonCheckResult ? (MonCheckResult)checkAfterSelfHealingResult : default(MonCheckResult);
            Name = name;
            ExecutedAt = executedAt;
            CheckResult = checkResult;

            // Results are shown sorted by ProcessId. CheckOutput comes from an "as" cast, so any
            // output that is not an ApplicationCheckOutput makes this line throw a
            // NullReferenceException. Initialize only appends here, so a second call on the same
            // instance would list every result twice.
            CheckResults.AddRange(CheckOutput.ApplicationCheckResults.OrderBy(x => x.ProcessId));

            // Both flags are reset before the null checks, so an instance that is initialized
            // again cannot keep stale flags from an earlier call.
            HasSelfHealingInput = false;
            HasSelfHealingOutput = false;

            if (SelfHealingInput != null)
            {
                HasSelfHealingInput = true;
            }

            if (SelfHealingOutput != null)
            {
                HasSelfHealingOutput = true;
            }

            // The work is synchronous; the Task is returned only to satisfy the shared Initialize
            // signature.
            return Task.CompletedTask;
        }
    }
}
