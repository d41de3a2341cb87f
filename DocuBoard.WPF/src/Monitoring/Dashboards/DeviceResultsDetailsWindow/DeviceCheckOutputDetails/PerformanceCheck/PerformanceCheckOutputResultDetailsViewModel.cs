/*
 * Holds the data shown for one performance check result and derives separate status icons for
 * processor and memory usage. Initialize copies the output, input, name, execution time and result
 * into bindable properties, then SetImages compares each measured percentage with the thresholds
 * in the check input. The overall CheckResult plays no part in choosing either icon; each icon
 * depends only on its own measurement and its own configuration.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using Bradefen.Interfaces.RMMMonitoring;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.PerformanceCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.PerformanceCheck {
	public class PerformanceCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel {
		private PerformanceCheckOutput _checkOutput;

		private PerformanceCheckInput _checkInput;

		private string _name;

		private DateTime _executedAt;

		private MonCheckResult _checkResult;
		private ImageSource _cpuResultImage;
		private ImageSource _memoryResultImage;


		public PerformanceCheckOutputResultDetailsViewModel() {
			DisplayName = LocalizedStrings.PerformanceCheckOutputResultDetailsViewModel_PerformanceCheckOutputResultDetailsViewModel_LeistungscheckDetails;
		}

		public PerformanceCheckOutput CheckOutput {
			get => _checkOutput;
			set => Set(ref _checkOutput, value);
		}

		public PerformanceCheckInput CheckInput {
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

		public ImageSource CPUResultImage {
			get => _cpuResultImage;
			set {
				_cpuResultImage = value;
				// Freezing makes the bitmap read-only and shareable across threads; this setter
				// notifies on every assignment, not only on a change.
				if (_cpuResultImage?.CanFreeze == true) {
					_cpuResultImage?.Freeze();
				}
				NotifyOfPropertyChange(nameof(CPUResultImage));
			}
		}

		public ImageSource MemoryResultImage {
			get => _memoryResultImage;
			set {
				_memoryResultImage = value;
				// Same freeze-then-notify pattern as CPUResultImage.
				if (_memoryResultImage?.CanFreeze == true) {
					_memoryResultImage?.Freeze();
				}
				NotifyOfPropertyChange(nameof(MemoryResultImage));
			}
		}

		public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null) {
			CheckOutput = checkOutput as PerformanceCheckOutput;
			CheckInput = checkInput as PerformanceCheckInput;
			Name = name;
			ExecutedAt = executedAt;
			CheckResult = checkResult;

			// Images are derived after CheckOutput is set because SetImages reads it. Without an
			// input, as for a result whose check no longer exists, no image is set.
			if (CheckInput != null) {
				SetImages(checkInput as PerformanceCheckInput);
			}

			return Task.CompletedTask;
		}

		private void SetImages(PerformanceCheckInput checkInput) {
			// A missing processor result leaves CPUResultImage untouched, yet the memory part
			// below still runs.
			if (CheckOutput.ProcessorResult != null) {
				// Three bands, error tested first: with WarningPercent 75 and ErrorPercent 90, a
				// reading of 95 gives the error icon, 80 the warning icon and 60 the OK icon; a
				// reading exactly at a threshold falls into the higher band.
				if (CheckOutput.ProcessorResult.PercentResult >= checkInput.ProcessorCheckConfiguration.ErrorPercent) {
					CPUResultImage = new BitmapImage(ResourceLinks.MonCheckError);
				} else if (CheckOutput.ProcessorResult.PercentResult >= checkInput.ProcessorCheckConfiguration.WarningPercent &&
				           CheckOutput.ProcessorResult.PercentResult < checkInput.ProcessorCheckConfiguration.ErrorPercent) {
					CPUResultImage = new BitmapImage(ResourceLinks.MonCheckWarning);
				} else {
					CPUResultImage = new BitmapImage(ResourceLinks.MonCheckOk);
				}
			}

			// Without a memory result, MemoryResultImage keeps its previous value, which is null
			// on a fresh instance.
			if (CheckOutput.MemoryResult == null) {
				return;
			}

			// Memory uses the same three bands as the processor, against the thresholds of its own
			// MemoryCheckConfiguration.
			if (CheckOutput.MemoryResult.PercentResult >= checkInput.MemoryCheckConfiguration.ErrorPercent) {
				MemoryResultImage = new BitmapImage(ResourceLinks.MonCheckError);
			} else if (CheckOutput.MemoryResult.PercentResult >= checkInput.MemoryCheckConfiguration.WarningPercent &&
			           CheckOutput.MemoryResult.PercentResult < checkInput.MemoryCheckConfiguration.ErrorPercent) {
				MemoryResultImage = new BitmapImage(ResourceLinks.MonCheckWarning);
			} else {
				MemoryResultImage = new BitmapImage(ResourceLinks.MonCheckOk);
			}
		}
	}
}
