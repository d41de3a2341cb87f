using System;
using System.Threading.Tasks;
using RMM.Checks.Shared.Entities;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities.HttpCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HttpCheck
{
	/// <summary>
	///     Provides data for the <see cref="HttpCheckOutputResultDetailsView" /> class
	/// </summary>
	public class HttpCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
	{
		private HttpCheckOutput _checkOutput;
		private HttpCheckInput _checkInput;
		private string _name;
		private DateTime _executedAt;
		private MonCheckResult _checkResult;

		/// <summary>
		///     Initializes the view model
		/// </summary>
		public HttpCheckOutputResultDetailsViewModel()
		{
			DisplayName = LocalizedStrings.HttpCheckOutputResultDetailsViewModel_HttpCheckOutputResultDetailsViewModel_HTTPCheckDetails;
		}

		/// <summary>
		///     Gets or sets the check output
		/// </summary>
		public HttpCheckOutput CheckOutput
		{
			get => _checkOutput;
			set => Set( ref _checkOutput, value );
		}

		/// <summary>
		///     Contains values that were provided as input for the check
		/// </summary>
		public HttpCheckInput CheckInput
		{
			get => _checkInput;
			set => Set( ref _checkInput, value );
		}

		/// <summary>
		///     Gets or sets the check state
		/// </summary>
		public MonCheckResult CheckResult
		{
			get => _checkResult;
			set => Set( ref _checkResult, value );
		}

		/// <summary>
		///     Gets or sets the execution time
		/// </summary>
		public DateTime ExecutedAt
		{
			get => _executedAt;
			set => Set( ref _executedAt, value );
		}

		/// <summary>
		///     Name of the check
		/// </summary>
		public string Name
		{
			get => _name;
			set => Set( ref _name, value );
		}

		/// <inheritdoc />
		public Task Initialize( BaseCheckOutput checkOutput,
			                    DateTime            executedAt,
			                    MonCheckResult      checkResult,
			                    string              name, 
								object?             checkInput,
			                    int                 checkI3D,
			                    int                 deviceI3D,
			                    object?             checkSelfHealingOutput,
			                    object?             checkSelfHealingInput,
			                    object?             checkAfterSelfHealingResult = null,
			                    object?             checkAfterSelfHealingOutput = null)
		{
			// The "as" casts yield null for a mismatched output or input type, and the view then
			// shows empty fields.
			CheckOutput = checkOutput as HttpCheckOutput;
			CheckInput = checkInput as HttpCheckInput;
			Name = name;
			ExecutedAt = executedAt;
			CheckResult = checkResult;

			// All work is synchronous, so an already completed task is returned.
			return Task.CompletedTask;
		}
	}
}
