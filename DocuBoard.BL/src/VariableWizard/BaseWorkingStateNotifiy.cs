using Caliburn.Micro;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// The progress of a page's work, in percent, with change notification.
    /// </summary>
    public class BaseWorkingStateNotifiy : PropertyChangedBase
    {
        private int? _progressStateInPercent;

        public int? ProgressStateInPercent
        {
            get => _progressStateInPercent;
            set
            {
                _progressStateInPercent = value;
                NotifyOfPropertyChange(() => ProgressStateInPercent);
            }
        }
    }
}
