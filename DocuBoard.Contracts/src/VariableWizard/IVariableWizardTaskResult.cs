/*
 * Tracks one wizard task: its success state, percentage and detail messages, with calls to update
 * progress, add errors and end the task by cancel or finish. Sub-results form a tree, created or
 * attached through the parent, with a percentage range kept for children.
 * UpdateWorkingStateFromIResult exposes the task as an IProgress of string and int, the shape the
 * EvteTo scan and login test accept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DocuBoard.Contracts.VariableWizard
{
    public interface IVariableWizardTaskResult
    {
        VariableWizardSuccessState SuccessState { get; }

        uint MaxPercentageRangeForChilds { get; set; }

        int? ProgressInPercent { get; }

        List<string> DetailMessages { get; }

        void UpdateProgressInPercent(int workingProcess);

        void UpdateWorkingMessage(string workingMessage, int? workingProcess = null);

        void AddErrorMessage(string errorMessage);

        IVariableWizardTaskResult CreateSubResult(string module, string message, bool withPercentage = false,
            Uri imageUri = null,
            uint? percentageWeighting = null, bool expandInWizard = false);

        IVariableWizardTaskResult AddSubResult(IVariableWizardTaskResult subResult);

        /// <summary>
        /// Same signature as INotifyPropertyChanged.PropertyChanged, so a class implementing both
        /// can meet them with one event.
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Without a state argument the task ends as Error; passing Canceled or Failed gives that
        /// same value.
        /// </summary>
        void CancelTask(string cancelMessage, string errorSolution = null,
            VariableWizardSuccessState successState = VariableWizardSuccessState.Error);

        void FinishTask(string finishMessage);

        IProgress<Tuple<string, int>> UpdateWorkingStateFromIResult();
    }

    public enum VariableWizardSuccessState
    {
        Success,
        Warning,
        Error,
        Running,

        /// <summary>
        /// Each alias below shares a value with one of the four members above, so Ok equals Running
        /// (3) and Canceled equals Error (2); a switch cannot hold an alias and its base as
        /// separate cases, and ToString may print any of the shared names.
        /// </summary>
        Ok = Running,
        Succeeded = Success,
        CompletedWithWarning = Warning,
        PartialSuccess = Warning,
        Mixed = Warning,
        Failed = Error,
        Failure = Error,
        ErrorOccured = Error,
        CompletedErrors = Error,
        FailedWithUserConfirm = Error,
        CancelGarteRexWithError = Error,
        NegativeSuccess = Error,
        Canceled = Error,
        Cancelled = Error,
        InProgress = Running
    }
}
