using System;
using System.Threading.Tasks;
using RMM.Checks.Shared.Entities;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities.LoginFailedCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.LoginFailedCheck
{
	/// <summary>
	///     Provides data for the <see cref="LoginFailedCheckOutputResultDetailsView" /> class
	/// </summary>
	public class LoginFailedCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
	{
		private LoginFailedCheckOutput _checkOutput;
		private LoginFailedCheckInput _checkInput;
		private string _name;
		private DateTime _executedAt;
		private MonCheckResult _checkResult;

		/// <summary>
		///     Initializes the view model
		/// </summary>
		public LoginFailedCheckOutputResultDetailsViewModel()
		{
			DisplayName = LocalizedStrings.LoginFailedCheckOutputResultDetailsViewModel_LoginFailedCheckOutputResultDetailsViewModel_LoginFailedCheckDetails;
		}

		/// <summary>
		///     Gets or sets the check output
		/// </summary>
		public LoginFailedCheckOutput CheckOutput
		{
			get => _checkOutput;
			set => Set( ref _checkOutput, value );
		}

		/// <summary>
		///     Contains input that were used during the check
		/// </summary>
		public LoginFailedCheckInput CheckInput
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
			                    object?             checkSelfHealingOutput = null,
			                    object?             checkSelfHealingInput = null,
			                    object?             checkAfterSelfHealingResult = null,
			                    object?             checkAfterSelfHealingOutput = null)
		{
			// The "as" casts yield null when the caller passes another check type, so the view
			// then binds to empty properties instead of throwing.
			CheckOutput = checkOutput as LoginFailedCheckOutput;
			// Check input is optional and may be null; the view must tolerate a missing input.
			CheckInput = checkInput as LoginFailedCheckInput;
			Name = name;
			ExecutedAt = executedAt;
			// Self-healing arguments and the check and device ids are accepted only to satisfy the
			// shared interface and are ignored here.
			CheckResult = checkResult;

			// All work is synchronous, so an already completed task is returned.
			return Task.CompletedTask;
		}
	}
}
