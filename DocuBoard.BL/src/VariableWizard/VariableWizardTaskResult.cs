using Caliburn.Micro;
using DocuBoard.Contracts.VariableWizard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// Progress and status of one wizard task, shown in the status page. Sub results form a tree;
    /// a result with children takes its progress from theirs.
    /// </summary>
    public class VariableWizardTaskResult : PropertyChangedBase, IVariableWizardTaskResult
    {
        #region Fields

        private readonly uint _percentageWeighting;
        private VariableWizardTaskResult _parent;
        private VariableWizardSuccessState _successState = VariableWizardSuccessState.Running;
        private int? _progressInPercent;
        private string _message;
        private string _finishedMessage;
        private bool _isWaitingForDependencies;
        private bool _expandInWizard;
        private ImageSource _image;

        #endregion

        #region Constructors

        public VariableWizardTaskResult(string module, string message, ImageSource image, bool withPercentage = true,
            uint percentageWeighting = 1, bool expandInWizard = false)
        {
            Module = module;
            _message = message;
            Image = image;
            _progressInPercent = withPercentage ? 0 : null;
            _percentageWeighting = percentageWeighting;
            _expandInWizard = expandInWizard;
        }

        #endregion

        #region Properties

        public string Module { get; }

        /// <summary>
        /// What the final report is made for (the device the task worked on, if any).
        /// </summary>
        public ReportParameter ReportParameter { get; } = new();

        public ImageSource Image
        {
            get => _image;
            set => Set(ref _image, value);
        }

        public string Message
        {
            get => _message;
            private set
            {
                _message = value;
                NotifyOfPropertyChange(() => Message);
            }
        }

        /// <summary>
        /// The message the task ended with; null while it runs.
        /// </summary>
        public string FinishedMessage
        {
            get => _finishedMessage;
            private set
            {
                _finishedMessage = value;
                NotifyOfPropertyChange(() => FinishedMessage);
            }
        }

        public VariableWizardSuccessState SuccessState
        {
            get => _successState;
            private set
            {
                _successState = value;
                NotifyOfPropertyChange(() => SuccessState);
            }
        }

        public int? ProgressInPercent
        {
            get => _progressInPercent;
            private set
            {
                _progressInPercent = value;
                NotifyOfPropertyChange(() => ProgressInPercent);
            }
        }

        /// <summary>
        /// Share of this result's percentage range that its children fill, starting at
        /// <see cref="ChildPercentageRangeBeginAt"/>.
        /// </summary>
        public uint MaxPercentageRangeForChilds { get; set; } = 100;

        public uint ChildPercentageRangeBeginAt { get; set; }

        public List<string> DetailMessages { get; } = new();

        public List<VariableWizardTaskResult> Parts { get; } = new();

        public bool ExpandInWizard
        {
            get => _expandInWizard;
            set
            {
                _expandInWizard = value;
                NotifyOfPropertyChange(() => ExpandInWizard);
            }
        }

        public bool IsWaitingForDependencies
        {
            get => _isWaitingForDependencies;
            set
            {
                _isWaitingForDependencies = value;
                NotifyOfPropertyChange(() => IsWaitingForDependencies);
            }
        }

        #endregion

        #region Methods

        public void UpdateProgressInPercent(int workingProcess)
        {
            ProgressInPercent = Math.Max(0, Math.Min(100, workingProcess));
            _parent?.UpdateProgressFromParts();
        }

        public void UpdateWorkingMessage(string workingMessage, int? workingProcess = null)
        {
            Message = workingMessage;

            if (workingProcess.HasValue)
            {
                UpdateProgressInPercent(workingProcess.Value);
            }
        }

        public void AddErrorMessage(string errorMessage)
        {
            DetailMessages.Add(errorMessage);
            NotifyOfPropertyChange(() => DetailMessages);
        }

        /// <summary>
        /// Adds a child result. Without an image of its own it shows this result's image; a child
        /// without percentage does not count towards this result's progress.
        /// </summary>
        public VariableWizardTaskResult CreateSubResult(string module, string message, bool withPercentage = false,
            Uri image = null, uint? percentageWeighting = null, bool expandInWizard = false)
        {
            var subResult = new VariableWizardTaskResult(module, message, image != null ? new BitmapImage(image) : Image,
                withPercentage, percentageWeighting ?? 1, expandInWizard);
            AddSubResult(subResult);

            return subResult;
        }

        /// <summary>
        /// Adds a child result that shows the given image.
        /// </summary>
        public VariableWizardTaskResult CreateSubResult(string module, string message, ImageSource image,
            bool withPercentage = false, uint? percentageWeighting = null, bool expandInWizard = false)
        {
            var subResult = new VariableWizardTaskResult(module, message, image ?? Image, withPercentage,
                percentageWeighting ?? 1, expandInWizard);
            AddSubResult(subResult);

            return subResult;
        }

        IVariableWizardTaskResult IVariableWizardTaskResult.CreateSubResult(string module, string message, bool withPercentage,
            Uri imageUri, uint? percentageWeighting, bool expandInWizard)
        {
            return CreateSubResult(module, message, withPercentage, imageUri, percentageWeighting, expandInWizard);
        }

        public IVariableWizardTaskResult AddSubResult(IVariableWizardTaskResult subResult)
        {
            var child = (VariableWizardTaskResult)subResult;
            child._parent = this;
            Parts.Add(child);
            NotifyOfPropertyChange(() => Parts);
            UpdateProgressFromParts();

            return child;
        }

        public void CancelTask(string cancelMessage, string errorSolution = null,
            VariableWizardSuccessState state = VariableWizardSuccessState.Error)
        {
            if (!string.IsNullOrWhiteSpace(errorSolution))
            {
                AddErrorMessage(errorSolution);
            }

            End(cancelMessage, state);
        }

        /// <summary>
        /// Ends the task; a task that was not cancelled before ends as a success.
        /// </summary>
        public void FinishTask(string finishMessage)
        {
            End(finishMessage, SuccessState == VariableWizardSuccessState.Running ? VariableWizardSuccessState.Success : SuccessState);
        }

        public IProgress<Tuple<string, int>> UpdateWorkingStateFromIResult()
        {
            return new DirectProgress<Tuple<string, int>>(x => UpdateWorkingMessage(x.Item1, x.Item2));
        }

        public IProgress<string> UpdateWorkingMessageFromIResult()
        {
            return new DirectProgress<string>(x => UpdateWorkingMessage(x));
        }

        private void End(string message, VariableWizardSuccessState successState)
        {
            SuccessState = successState;
            FinishedMessage = message;
            Message = message;

            if (ProgressInPercent.HasValue)
            {
                UpdateProgressInPercent(100);
            }
            else
            {
                _parent?.UpdateProgressFromParts();
            }
        }

        /// <summary>
        /// The weighted mean of the children's progress, placed in this result's range for them. A
        /// finished child without percentage counts as 100, a running one as 0.
        /// </summary>
        private void UpdateProgressFromParts()
        {
            if (!ProgressInPercent.HasValue || Parts.Count == 0)
            {
                return;
            }

            double totalWeight = Parts.Sum(x => (double)x._percentageWeighting);
            if (totalWeight <= 0)
            {
                return;
            }

            double childProgress = Parts.Sum(x => x._percentageWeighting * (double)(x.ProgressInPercent ?? (x.SuccessState == VariableWizardSuccessState.Running ? 0 : 100))) / totalWeight;
            UpdateProgressInPercent((int)Math.Round(ChildPercentageRangeBeginAt + MaxPercentageRangeForChilds * childProgress / 100.0));
        }

        #endregion

        /// <summary>
        /// Reports on the caller's thread, so the result holds the message as soon as the report
        /// returns.
        /// </summary>
        private sealed class DirectProgress<T> : IProgress<T>
        {
            private readonly Action<T> _handler;

            public DirectProgress(Action<T> handler)
            {
                _handler = handler;
            }

            public void Report(T value)
            {
                _handler(value);
            }
        }
    }
}
