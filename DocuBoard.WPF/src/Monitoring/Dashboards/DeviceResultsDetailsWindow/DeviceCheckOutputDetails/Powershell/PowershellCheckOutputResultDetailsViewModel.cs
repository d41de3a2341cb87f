/*
 * Holds the data shown for one PowerShell check result, including an optional self-healing run.
 * Initialize copies the check output and input, the self-healing output and input, the name, the
 * execution time and the result into bindable properties, then sets HasSelfHealingInput and
 * HasSelfHealingOutput to whether the matching self-healing object is present. All assignments
 * happen synchronously, and Initialize returns an already completed task.
 */
using System;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using Bradefen.Interfaces.RMMMonitoring;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.PowershellCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.Powershell {
	public class PowershellCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel {
		private PowershellCheckOutput _checkOutput;
		private PowershellCheckInput _checkInput;
		private PowershellSelfHealingOutput _selfHealingOutput;
		private PowershellSelfHealingInput _selfHealingInput;
		private string _name;
		private DateTime _executedAt;
		private MonCheckResult _checkResult;

		private bool _hasSelfHealingOutput;
		private bool _hasSelfHealingInput;

		public PowershellCheckOutputResultDetailsViewModel() {
			DisplayName = LocalizedStrings.PowershellCheckOutputResultDetailsViewModel_PowershellCheckOutputResultDetailsViewModel_PowershellCheckDetails;
		}


		public PowershellCheckOutput CheckOutput {
			get => _checkOutput;
			set => Set(ref _checkOutput, value);
		}

		public PowershellSelfHealingInput SelfHealingInput {
			get => _selfHealingInput;
			set => Set(ref _selfHealingInput, value);
		}

		public PowershellSelfHealingOutput SelfHealingOutput {
			get => _selfHealingOutput;
			set => Set(ref _selfHealingOutput, value);
		}

		public PowershellCheckInput CheckInput {
			get => _checkInput;
			set => Set(ref _checkInput, value);
		}

		public MonCheckResult CheckResult {
			get => _checkResult;
			set => Set(ref _checkResult, value);
		}

		public DateTime ExecutedAt {
			get => _executedAt;
			set => Set(ref _executedAt, value);
		}

		public string Name {
			get => _name;
			set => Set(ref _name, value);
		}
		
		public bool HasSelfHealingInput {
			get => _hasSelfHealingInput;
			set => Set(ref _hasSelfHealingInput, value);
		}

		public bool HasSelfHealingOutput {
			get => _hasSelfHealingOutput;
			set => Set(ref _hasSelfHealingOutput, value);
		}

		public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null) {
			CheckOutput = checkOutput as PowershellCheckOutput;
			CheckInput = checkInput as PowershellCheckInput;
			// The self-healing arguments arrive as object; null or an argument of any other type
			// leaves the matching property null and its flag false.
			SelfHealingOutput = checkSelfHealingOutput as PowershellSelfHealingOutput;
			SelfHealingInput = checkSelfHealingInput as PowershellSelfHealingInput;
			Name = name;
			ExecutedAt = executedAt;
			CheckResult = checkResult;

			// Resetting both flags before testing means a repeated Initialize call without
			// self-healing data clears flags left true by an earlier call.
			HasSelfHealingInput = false;
			HasSelfHealingOutput = false;

			if (SelfHealingInput != null) {
				HasSelfHealingInput = true;
			}

			if (SelfHealingOutput != null) {
				HasSelfHealingOutput = true;
			}

			return Task.CompletedTask;
		}
	}
}
