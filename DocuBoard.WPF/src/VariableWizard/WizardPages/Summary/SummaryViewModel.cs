/*
 * A wizard page that turns the actions collected by earlier pages into the end actions to run, and
 * into inventory summaries for display. OnOtherPagePushData stores the latest
 * PreviousWizardActionsData. When the page is activated, OnActivateAsync filters those actions
 * through GetActionsToRun and pushes the result onward as WizardActionsToRunData. The data push
 * therefore has to arrive before activation, or an empty list is pushed. ExpandAllNodes is set so
 * that the view opens the whole tree when exactly one action was supplied.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Summary
{
    public class SummaryViewModel : VariableWizardPage
    {
        public BindableCollection<InventorySummary> Summaries
        {
            get { return _summaries; }
            set { Set(ref _summaries, value); }
        }

        public bool ExpandAllNodes
        {
            get { return _expandAllNodes; }
            set { Set(ref _expandAllNodes, value); }
        }

        public SummaryViewModel()
            : base((new BitmapImage(ResourceLinks.Zusammenfassung)), LocalizedStrings.PlanGridView_Zusammenfassung)
        {
            IsEnabled = true;
            _wizardPages = new HashSet<VariableWizardPage>();
            Summaries = new BindableCollection<InventorySummary>();
        }

        protected override Task OnActivateAsync(CancellationToken token)
        {
            // Reads the field captured by OnOtherPagePushData, so each activation works on the
            // most recent push.
            var actionsToRun = GetActionsToRun(_previousWizardActionsData);
            
            PushData(new WizardActionsToRunData(actionsToRun));
            return Task.CompletedTask;
        }

        private List<VariableWizardEndAction> GetActionsToRun(PreviousWizardActionsData previousWizardActionsData)
        {
            var variableWizardActions = new List<VariableWizardEndAction>();
            // Clearing first means a reactivated page rebuilds its summaries instead of appending
            // duplicates.
            Summaries.Clear();

            if (previousWizardActionsData == null)
                return variableWizardActions;
            
            foreach (var wizardAction in previousWizardActionsData.WizardActions)
            {
                try
                {
                    var taskSummary = wizardAction.GetTaskSummary();

                    // An action is dropped only when it has neither a summary nor dependencies. An
                    // action with dependencies but no summary is still run, and it simply adds
                    // nothing to Summaries.
                    if (taskSummary == null && wizardAction.Dependencies.Count == 0)
                        continue;

                    if (taskSummary != null)
                        Summaries.Add(taskSummary);

                    variableWizardActions.Add(wizardAction);
                }
                catch (Exception e)
                {
                    // A failing action is logged and left out of both lists, and the loop
                    // continues with the next action.
                    DocuBoardLogging.DocuBoardUiLogger.Error("[SummaryViewModel] " + LocalizedStrings.SummaryViewModel_GetActionsToRun_Bei1 + string.Format("{0}: ", wizardAction.GetType()) + e.Message, e);
                }
            }

            // Counts every supplied action, not only the kept ones. Two actions where one is
            // dropped still leave ExpandAllNodes false.
            ExpandAllNodes = _previousWizardActionsData.WizardActions.Count == 1 ? true : false;
            
            return variableWizardActions;
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            var previousWizardActionsData = (wizardData as PreviousWizardActionsData);
            if (previousWizardActionsData != null)
            {
                // Only PreviousWizardActionsData is stored. Every push, of any type, is still
                // passed to the base class.
                _previousWizardActionsData = previousWizardActionsData;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        private readonly HashSet<VariableWizardPage> _wizardPages;
        private bool _expandAllNodes;
        private PreviousWizardActionsData _previousWizardActionsData;
        private BindableCollection<InventorySummary> _summaries;
    }

    /// <summary>
    /// An immutable holder pairing a task name and image with an inventory summary. The setters are
    /// private, so the values are fixed at construction.
    /// </summary>
    public class TaskSummary
    {
        public TaskSummary(string taskName, System.Windows.Media.ImageSource image, InventorySummary inventorySummary)
        {
            TaskName = taskName;
            Image = image;
            InventorySummary = inventorySummary;
        }

        public string TaskName { get; private set; }

        public System.Windows.Media.ImageSource Image { get; private set; }

        public InventorySummary InventorySummary { get; private set; }


    }
}
