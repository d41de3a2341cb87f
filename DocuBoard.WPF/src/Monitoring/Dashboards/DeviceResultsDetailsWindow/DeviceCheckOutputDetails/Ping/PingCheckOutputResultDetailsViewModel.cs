/*
 * Holds the data shown for one ping check result. Initialize copies the output, input, name,
 * execution time and result into bindable properties, appends the output's individual ping results
 * to CheckResults sorted by their Success value, and then exposes the trace route of the first
 * sorted result that carries one. CheckResults is a plain List, so filling it raises no collection
 * change notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.WPF.Resources;
using Bradefen.Interfaces.RMMMonitoring;
using RMM.Checks.Shared;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.PingCheck;
using GarteRex.Common.Extensions;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.Ping {
	public class PingCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel {
		private PingCheckOutput _checkOutput;

		private PingCheckInput _checkInput;

		private string _name;

		private DateTime _executedAt;

		private MonCheckResult _checkResult;

		private List<PingCheckResult> _checkResults;

		private List<TraceRouteInformation> _traceRouteInformation;

		public PingCheckOutputResultDetailsViewModel() {
			// The list is created once here and only appended to by Initialize, so a second
			// Initialize call on the same instance adds its results after the earlier ones.
			CheckResults = new List<PingCheckResult>();
			DisplayName = LocalizedStrings.PingCheckOutputResultDetailsViewModel_PingCheckOutputResultDetailsViewModel_PingcheckDetails;
		}

		public PingCheckOutput CheckOutput {
			get => _checkOutput;
			set => Set(ref _checkOutput, value);
		}

		public PingCheckInput CheckInput {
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

		public List<PingCheckResult> CheckResults {
			get => _checkResults;
			set => Set(ref _checkResults, value);
		}

		public List<TraceRouteInformation> TraceRouteInformation {
			get => _traceRouteInformation;
			set => Set(ref _traceRouteInformation, value);
		}

		public Task Initialize(BaseCheckOutput checkOutput, DateTime executedAt, MonCheckResult checkResult, string name, object checkInput, int checkI3D, int deviceI3D, object checkSelfHealingOutput, object checkSelfHealingInput, object checkAfterSelfHealingResult = null, object checkAfterSelfHealingOutput = null) {
			CheckOutput = checkOutput as PingCheckOutput;
			CheckInput = checkInput as PingCheckInput;
			Name = name;
			ExecutedAt = executedAt;
			CheckResult = checkResult;
			// OrderBy sorts ascending and is stable, so results with the same Success value keep
			// their order from the output.
			CheckResults.AddRange(CheckOutput.Results.EmptyIfNull().OrderBy(x => x.Success));
			
			// When no result has trace route information, TraceRouteInformation is left as it was,
			// which is null on a fresh instance.
			if (CheckResults.Any(x => x.TraceRouteInformation != null)) {
				TraceRouteInformation = CheckResults.First(x => x.TraceRouteInformation != null).TraceRouteInformation;
			}
			return Task.CompletedTask;
		}
	}
}
