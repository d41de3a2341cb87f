/*
 * Final wizard page that runs the end actions pushed to it by other pages and reports their
 * progress. Another page pushes the actions and an optional skip flag; Start then either marks
 * every action as created without running it, or runs them once on a background thread. Actions
 * without dependencies start in parallel, and each finished action is removed from the dependency
 * lists of waiting ones; any that become free run in a nested parallel round. Progress changes
 * from the results are summed into the shared working state, and the finished and failed results
 * are pushed on at the end.
 */
using Caliburn.Micro;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Scheduler;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Status
{
	public class StatusViewModel : VariableWizardPage
	{
		#region Fields

		private List<VariableWizardTaskResult> _actionsTaskResults;


		/// <summary>
		/// Set before any action runs, so later calls to Start return at once and the actions run
		/// at most once.
		/// </summary>
		private bool _alreadyAutomaticallyStarted;

		private bool _isFinished;
		/// <summary>
		/// True when exactly one action exists; it selects the single-task working message instead
		/// of the counted one.
		/// </summary>
		private bool _isOneTask;

		private WizardActionsToRunData _wizardActionsToRunData;
		private string _wizardDisplayName;
		/// <summary>
		/// Taken from a SkipExecutingInventory record; when true, Start reports every action as
		/// created without running any.
		/// </summary>
		private bool _skip;

		#endregion

		#region Constructs && Destructs

		public StatusViewModel() : base(new BitmapImage(ResourceLinks.Status), LocalizedStrings.StatusViewModel_StatusViewModel_AufgabenAusführen)
		{
			IsEnabled = false;
			IsFinished = false;
			WorkingState.ProgressStateInPercent = 0;
			// IsWorking flips at the start and end of a run, and this handler re-raises CanStart
			// and CanCancel each time.
			WorkingState.IsWorkingChanged += WorkingStateOnIsWorkingChanged;
		}

		#endregion

		#region Properties

		public WizardActionsToRunData WizardActionsToRunData
		{
			get => _wizardActionsToRunData;
			set => Set(ref _wizardActionsToRunData, value);
		}

		public string WizardDisplayName
		{
			get => _wizardDisplayName;
			set => Set(ref _wizardDisplayName, value);
		}

		public bool IsFinished
		{
			get => _isFinished;
			set => Set(ref _isFinished, value);
		}

		/// <summary>
		/// Guard properties for Start and Cancel; IsFinished keeps Start disabled after one
		/// completed run.
		/// </summary>
		public bool CanStart => !WorkingState.IsWorking && !IsFinished;

		public bool CanCancel => WorkingState.IsWorking;

		public List<VariableWizardTaskResult> ActionsTaskResults
		{
			get => _actionsTaskResults;
			set
			{
				_actionsTaskResults = value;
				NotifyOfPropertyChange(() => ActionsTaskResults);
			}
		}

		#endregion

		private void WorkingStateOnIsWorkingChanged(object sender, bool b)
		{
			NotifyOfPropertyChange(() => CanStart);
			NotifyOfPropertyChange(() => CanCancel);
		}

		public async Task Start()
		{
			// This branch ignores _alreadyAutomaticallyStarted, so each call repeats it; all
			// results are pushed as finished together with an empty failure list.
			if (_skip)
			{
				WizardActionsToRunData.WizardActionsToRun.ForEach(x => { x.PageResult.UpdateWorkingMessage(LocalizedStrings.StatusViewModel_Start_AufgabeAngelegt); });
				WizardActionsToRunData.WizardActionsToRun.ForEach(x => { x.PageResult.FinishTask(LocalizedStrings.StatusViewModel_Start_AufgabeAngelegt); });

				WorkingState.ProgressStateInPercent = 100;
				WorkingState.IsWorking = false;
				IsFinished = true;

				PushData(new InventoryWizardInventoryFinished(WizardActionsToRunData.WizardActionsToRun.Select(x => x.PageResult).ToList(), new List<VariableWizardTaskResult>()));
				NotifyOfPropertyChange(() => CanStart);
				return;
			}

			if (_alreadyAutomaticallyStarted)
			{
				return;
			}


			_alreadyAutomaticallyStarted = true;

			WorkingState.IsWorking = true;

			// With one action its result is expanded and the single-task message is shown; with
			// three, the count 3 is prefixed to the localized plural text.
			_isOneTask = WizardActionsToRunData.WizardActionsToRun.Count == 1;
			if (_isOneTask)
			{
				WizardActionsToRunData.WizardActionsToRun.First().PageResult.ExpandInWizard = true;
			}
			WorkingState.IsWorkingMessage = _isOneTask ? LocalizedStrings.StatusViewModel_Start_AufgabeWirdAusgeführt : WizardActionsToRunData.WizardActionsToRun.Count + LocalizedStrings.StatusViewModel_Start_AufgabenAusgeführt;

			WorkingState.ProgressStateInPercent = 0;

			// Subscribed before any action runs so that every progress change updates the overall
			// bar.
			WizardActionsToRunData.WizardActionsToRun.ForEach(x => { x.PageResult.PropertyChanged += PageResultOnPropertyChanged; });

			// The blocking Wait calls inside RunParallel happen on a pool thread, and this await
			// resumes only after every round, nested ones included, has returned.
			var inventoryWizardInventoryFinished = await Task.Run(() =>
			{
				var tasksWithDependencies = new ConcurrentQueue<VariableWizardEndAction>(WizardActionsToRunData.WizardActionsToRun.Where(x => x.Dependencies.Count > 0).ToList());
				var finishedTasks = new ConcurrentQueue<VariableWizardEndAction>();
				var errorTasks = new ConcurrentQueue<VariableWizardEndAction>();

				// Actions with no dependencies run first; those with dependencies wait in the
				// queue until all of theirs have finished.
				var tasksToRun = WizardActionsToRunData.WizardActionsToRun.Where(x => x.Dependencies.Count == 0).ToList();
				RunParallel(finishedTasks, errorTasks, tasksWithDependencies, tasksToRun);


				// Actions that were never freed end up in neither the finished nor the failed
				// list.
				return new InventoryWizardInventoryFinished(finishedTasks.Select(x => x.PageResult).ToList(),
					errorTasks.Select(x => x.PageResult).ToList());
			});

			WorkingState.ProgressStateInPercent = 100;
			WorkingState.IsWorking = false;
			IsFinished = true;

			PushData(inventoryWizardInventoryFinished);

			NotifyOfPropertyChange(() => CanStart);
		}

		private void PageResultOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			// Only ProgressInPercent changes recompute the total; all other property changes are
			// ignored.
			if (propertyChangedEventArgs.PropertyName != nameof(VariableWizardTaskResult.ProgressInPercent))
			{
				return;
			}

			UpdateWorkingState(WizardActionsToRunData.WizardActionsToRun);
		}

		/// <summary>
		/// Parallel.For blocks until every iteration, including the nested rounds it starts, has
		/// returned, so one top-level call covers the whole dependency tree.
		/// </summary>
		public void RunParallel(ConcurrentQueue<VariableWizardEndAction> finishedTasks, ConcurrentQueue<VariableWizardEndAction> errorTasks, ConcurrentQueue<VariableWizardEndAction> tasksWithDependencies, List<VariableWizardEndAction> tasksToRun)
		{
			// Every round, nested ones included, marks all actions still in the queue as waiting
			// again.
			foreach (var wizardAction in tasksWithDependencies)
			{
				wizardAction.PageResult.UpdateWorkingMessage(LocalizedStrings.StatusViewModel_RunParallel_WarteAufAbhängigkeiten);
				wizardAction.PageResult.IsWaitingForDependencies = true;
			}

			Parallel.For(0, tasksToRun.Count, i =>
			{
				var wizardAction = tasksToRun[i];
				List<VariableWizardEndAction> unblockedTasks;
				try
				{
					wizardAction.PageResult.UpdateWorkingMessage(LocalizedStrings.StatusViewModel_RunParallel_AufgabeWirdAusgeführt);
					wizardAction.PageResult.IsWaitingForDependencies = false;

					// Wait blocks this worker until the action ends; an exception from the action
					// is rethrown by Wait and handled by the catch below.
					wizardAction.RunAction().Wait();
					// Any state other than Success counts the action as failed.
					if (wizardAction.PageResult.SuccessState == VariableWizardSuccessState.Success)
					{
						finishedTasks.Enqueue(wizardAction);
					}
					else
					{
						errorTasks.Enqueue(wizardAction);
					}
				}
				catch (Exception exception)
				{
					DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.StatusViewModel_RunParallel_ErrorInWizardEndAction, exception);
					wizardAction.PageResult.AddErrorMessage(exception.Message);
					errorTasks.Enqueue(wizardAction);
				}

				// The lock serialises remove, select and requeue across parallel iterations so
				// that two finishing actions cannot both claim the same freed action. Example: C
				// depends on A and B; when A ends, C's list shrinks to B; when B ends, the list is
				// empty and B's iteration takes C.
				lock (tasksWithDependencies)
				{
					tasksWithDependencies.ForEach(x => { x.Dependencies.Remove(wizardAction); });
					// A freed action also needs a non-null GetTaskSummary; one whose summary is
					// null stays in the queue and never runs.
					unblockedTasks = tasksWithDependencies.Where(x => x.Dependencies.Count == 0 && x.GetTaskSummary() != null).ToList();

					var remainingTasks = new List<VariableWizardEndAction>();
					// A ConcurrentQueue cannot remove single items, so the queue is drained and
					// only the actions still blocked are enqueued again.
					while (tasksWithDependencies.TryDequeue(out var queuedTask))
					{
						if (!unblockedTasks.Contains(queuedTask))
						{
							remainingTasks.Add(queuedTask);
						}
					}
					remainingTasks.ForEach(tasksWithDependencies.Enqueue);
				}

				if (unblockedTasks.Count > 0)
				{
					// The nested round runs after the lock is released, so other iterations can
					// keep updating the queue meanwhile.
					RunParallel(finishedTasks, errorTasks, tasksWithDependencies, unblockedTasks);
				}
			});
		}

		private void UpdateWorkingState(List<VariableWizardEndAction> allTasks)
		{
			// A result whose progress is null counts as 0.
			var sum = allTasks.Sum(x => x.PageResult.ProgressInPercent ?? 0);

			// Example: four actions at 100, 50, 0 and 0 give a sum of 150, and 100 / 400 * 150 =
			// 37.5, which rounds to even as 38.
			var percent = 100.0 / (Convert.ToDouble(WizardActionsToRunData.WizardActionsToRun.Count) * 100.0) * sum;

			WorkingState.ProgressStateInPercent = Convert.ToInt32(Math.Round(percent, MidpointRounding.ToEven));

			if (_isOneTask)
			{
				WorkingState.IsWorkingMessage = LocalizedStrings.StatusViewModel_Start_AufgabeWirdAusgeführt;
				return;
			}

			// The number of actions no longer InProgress and the total count are filled into the
			// localized format, then the plural suffix is appended.
			WorkingState.IsWorkingMessage = string.Format(LocalizedStrings.StatusViewModel_UpdateWorkingState_ZeigtAnManVonAnzahlTasks, WizardActionsToRunData.WizardActionsToRun.Count(x => x.PageResult.SuccessState != VariableWizardSuccessState.InProgress), WizardActionsToRunData.WizardActionsToRun.Count) +
			                                LocalizedStrings.StatusViewModel_Start_AufgabenAusgeführt;
		}

		public void Cancel()
		{
			OnWizardAbort();
		}

		protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
		{
			if (wizardData is WizardActionsToRunData data)
			{
				WizardActionsToRunData = data;
				// The page is enabled only when at least one action is to run.
				IsEnabled = WizardActionsToRunData.WizardActionsToRun.Count > 0;
				ActionsTaskResults = WizardActionsToRunData.WizardActionsToRun.Select(x => x.PageResult).ToList();
			}

			// Checked separately because the skip flag comes in its own record, independent of the
			// action list.
			if (wizardData is SkipExecutingInventory skipExecutingInventory)
			{
				_skip = skipExecutingInventory.Skip;
			}

			base.OnOtherPagePushData(sender, wizardData);
		}
	}
}
