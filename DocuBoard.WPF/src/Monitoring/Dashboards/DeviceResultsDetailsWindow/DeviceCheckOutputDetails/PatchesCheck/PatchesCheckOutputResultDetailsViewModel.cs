/*
 * Holds the data shown for one patches check result and picks a status icon for it. Initialize
 * copies the output, input, name, execution time and result into bindable properties, then
 * SetImage turns the stored result into a bitmap for ResultImage. SetImage reads the CheckResult
 * property rather than its argument, so the result must be assigned before it is called.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using Bradefen.Interfaces.RMMMonitoring;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.PatchesCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.PatchesCheck {
	public class PatchesCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel {
		private PatchesCheckOutput _checkOutput;
		private PatchesCheckInput _checkInput;
		private string _name;
		private DateTime _executedAt;
		private MonCheckResult _checkResult;
		private ImageSource _resultImage;

		public PatchesCheckOutputResultDetailsViewModel() {
			DisplayName = LocalizedStrings.PatchesCheckOutputResultDetailsViewModel_PatchesCheckOutputResultDetailsViewModel_PatchesCheckDetails;
		}

		public PatchesCheckOutput CheckOutput {
			get => _checkOutput;
			set => Set(ref _checkOutput, value);
		}

		public PatchesCheckInput CheckInput {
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

		public ImageSource ResultImage {
			get => _resultImage;
			set {
				_resultImage = value;
				// Freezing makes the bitmap read-only, so WPF can share it across threads and skip
				// tracking changes on it.
				if (_resultImage?.CanFreeze == true) {
					_resultImage?.Freeze();
				}
				// Unlike the Set-based properties, this setter raises PropertyChanged on every
				// assignment, even when the same image is assigned again.
				NotifyOfPropertyChange(nameof(ResultImage));
			}
		}

		public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null) {
			CheckOutput = checkOutput as PatchesCheckOutput;
			CheckInput = checkInput as PatchesCheckInput;
			Name = name;
			ExecutedAt = executedAt;
			CheckResult = checkResult;

			SetImage(checkInput as PatchesCheckInput);

			return Task.CompletedTask;
		}

		/// <summary>
		/// Critical maps to the error icon, DetectedProblem to the warning icon, and every other
		/// result value to the OK icon; each call builds a new BitmapImage.
		/// </summary>
		private void SetImage(PatchesCheckInput checkInput) {
			if (CheckResult == MonCheckResult.Critical) {
				ResultImage = new BitmapImage(ResourceLinks.MonCheckError);
			} else if (CheckResult == MonCheckResult.DetectedProblem) {
				ResultImage = new BitmapImage(ResourceLinks.MonCheckWarning);
			} else {
				ResultImage = new BitmapImage(ResourceLinks.MonCheckOk);
			}
		}
	}
}
