using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RMM.Checks.Shared.Entities;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.WPF.Resources;
using RMM.Checks.Shared.Entities.HyperVCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HyperVCheck
{
	/// <summary>
	///     Provides data for the <see cref="HyperVCheckOutputResultDetailsView" /> class
	/// </summary>
	public class HyperVCheckOutputResultDetailsViewModel : Screen, ICheckOutputResultViewModel
	{
		private HyperVCheckOutput _checkOutput;
		private HyperVCheckInput _checkInput;
		private string _name;
		private DateTime _executedAt;
		private MonCheckResult _checkResult;
		private List<HyperVCheckMachineOutput> _checkResults;

		/// <summary>
		///     Initializes the view model
		/// </summary>
		public HyperVCheckOutputResultDetailsViewModel()
		{
			// Created up front so Initialize can append to it without a null check.
			CheckResults = new List<HyperVCheckMachineOutput>();
			DisplayName = LocalizedStrings.HyperVCheckOutputResultDetailsViewModel_HyperVCheckOutputResultDetailsViewModel_HyperVCheckDetails;
		}

		/// <summary>
		///     Gets or sets the check output
		/// </summary>
		public HyperVCheckOutput CheckOutput
		{
			get => _checkOutput;
			set => Set( ref _checkOutput, value );
		}

		/// <summary>
		///     Gets or sets the check input values
		/// </summary>
		public HyperVCheckInput CheckInput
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

		/// <summary>
		///     All virtual machines the check found
		/// </summary>
		public List<HyperVCheckMachineOutput> CheckResults
		{
			get => _checkResults;
			set => Set( ref _checkResults, value );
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
			// A non-Hyper-V output yields null here, and the MachineOutputs access below would
			// then throw.
			CheckOutput = checkOutput as HyperVCheckOutput;
			CheckInput = checkInput as HyperVCheckInput;
			Name = name;
			ExecutedAt = executedAt;
			CheckResult = checkResult;

			// A null machine list is treated as an empty one and leaves CheckResults untouched.
			if ( CheckOutput.MachineOutputs != null )
			{
				// Machines are shown sorted by name. AddRange changes the existing list without
				// raising a change notification, so the view only shows these entries if it reads
				// the list after Initialize. Calling Initialize twice appends the machines a
				// second time.
				CheckResults.AddRange( CheckOutput.MachineOutputs.OrderBy( x => x.MachineName ) );
			}

			return Task.CompletedTask;
		}
	}
}
