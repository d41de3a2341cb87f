/*
 * Holds the data shown for one backup check result. Initialize copies the check output, the check
 * input, the name, the execution time and the result into bindable properties and finishes
 * synchronously with an already completed task. Each property setter goes through Caliburn.Micro's
 * Set, which stores the value and raises PropertyChanged only when it differs from the current
 * one, so a bound view refreshes as each field is assigned.
 */
using System;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using Bradefen.Interfaces.RMMMonitoring;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.MSBackupCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.MSBackupCheck {
	public class MSBackupCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel {
		private MSBackupCheckOutput _checkOutput;
		private MSBackupCheckInput _checkInput;
		private string _name;
		private DateTime _executedAt;
		private MonCheckResult _checkResult;


		public MSBackupCheckOutputResultDetailsViewModel() {
			DisplayName = LocalizedStrings.MSBackupCheckOutputResultDetailsViewModel_MSBackupCheckOutputResultDetailsViewModel_MSBackupCheckDetails;
		}

		public MSBackupCheckOutput CheckOutput {
			get => _checkOutput;
			set => Set(ref _checkOutput, value);
		}

		public MSBackupCheckInput CheckInput {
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

		public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null) {
			// The as casts yield null instead of throwing when output or input of another check
			// type is passed, so either property may be null afterwards.
			CheckOutput = checkOutput as MSBackupCheckOutput;
			CheckInput = checkInput as MSBackupCheckInput;
			Name = name;
			ExecutedAt = executedAt;
			CheckResult = checkResult;

			return Task.CompletedTask;
		}
	}
}
