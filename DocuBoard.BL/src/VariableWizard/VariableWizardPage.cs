using Caliburn.Micro;
using DocuBoard.BL.VariableWizard.WizardData;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// One page of the variable wizard. Pages are chained with <see cref="StartConfigure"/>; the data a
    /// page pushes reaches every page of the wizard and the actions configured on them. A page
    /// configured with data types to wait for is enabled once it has received all of them.
    /// </summary>
    public abstract class VariableWizardPage : Screen
    {
        private readonly HashSet<Type> _receivedDataTypes = new();
        private bool _isEnabled = true;
        private string _requirements;
        private readonly CancellationTokenSource _cancellation = new();

        protected VariableWizardPage(ImageSource pageImage, string pageName)
        {
            Image = pageImage;
            DisplayName = pageName;
            VariableWizardActions.CollectionChanged += VariableWizardActionsOnCollectionChanged;
        }

        /// <summary>
        /// A page without a name that is enabled once it has received the given data types.
        /// </summary>
        protected VariableWizardPage(ImageSource pageImage, params Type[] enableWhenDataReceived)
            : this(pageImage, string.Empty)
        {
            SetEnableWhenDataReceived(enableWhenDataReceived);
        }

        #region Properties

        public ImageSource Image { get; protected set; }

        /// <summary>
        /// What the page needs on the target systems, shown with the page.
        /// </summary>
        public string Requirements
        {
            get => _requirements;
            set
            {
                _requirements = value;
                NotifyOfPropertyChange(() => Requirements);
            }
        }

        /// <summary>
        /// Cancelled when the page asks the wizard to abort.
        /// </summary>
        protected CancellationToken CancellationToken => _cancellation.Token;

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                NotifyOfPropertyChange(() => IsEnabled);
            }
        }

        public WorkingState WorkingState { get; } = new();

        /// <summary>
        /// The actions configured on this page: end actions run when the wizard finishes, actions
        /// with page run while the page is shown.
        /// </summary>
        public ObservableCollection<VariableWizardAction> VariableWizardActions { get; } = new();

        /// <summary>
        /// The page that follows, unless <see cref="NextPageLogic"/> chooses one.
        /// </summary>
        public VariableWizardPage NextVariableWizardPage { get; internal set; }

        public NextPageLogic NextPageLogic { get; internal set; }

        /// <summary>
        /// The data types the page waits for before it is enabled; empty when it does not wait.
        /// </summary>
        public IReadOnlyCollection<Type> EnableWhenDataReceived { get; private set; } = Array.Empty<Type>();

        /// <summary>
        /// Starts the configuration of the page chain at this page.
        /// </summary>
        public VariableWizardPageFluent StartConfigure => new(this, this);

        #endregion

        #region Events

        /// <summary>
        /// Raised with the data this page (or one of its actions) shares with the other pages.
        /// </summary>
        public event EventHandler<IHaveVariableWizardData> ShareDataEvent;

        /// <summary>
        /// Raised when the page asks the wizard to abort.
        /// </summary>
        public event EventHandler WizardAbortRequested;

        /// <summary>
        /// Raised when the page asks the wizard to move on to the next page.
        /// </summary>
        public event EventHandler NextPageRequested;

        #endregion

        #region Methods

        /// <summary>
        /// The page that comes after this one: the one the next page logic chooses, else the
        /// configured next page.
        /// </summary>
        public VariableWizardPage GetNextPage()
        {
            return NextPageLogic?.GetNextPageLogic?.Invoke(this) ?? NextVariableWizardPage;
        }

        /// <summary>
        /// Hands data from another page to this page and, unless told otherwise, to its actions.
        /// A page waiting for data types is enabled once all of them arrived.
        /// </summary>
        public void BaseOnOtherPagePushData(object sender, IHaveVariableWizardData wizardData, bool pushToActions = true)
        {
            if (wizardData == null)
            {
                return;
            }

            _receivedDataTypes.Add(wizardData.GetType());
            if (EnableWhenDataReceived.Count > 0 && EnableWhenDataReceived.All(type => _receivedDataTypes.Any(type.IsAssignableFrom)))
            {
                IsEnabled = true;
            }

            OnOtherPagePushData(sender, wizardData);

            if (pushToActions)
            {
                foreach (VariableWizardAction action in VariableWizardActions.ToList())
                {
                    action.OnOtherPagePushData(sender, wizardData);
                }
            }
        }

        /// <summary>
        /// Runs the page's actions with page, one after the other.
        /// </summary>
        public async Task RunWithPageActions()
        {
            foreach (VariableWizardWithPageAction action in VariableWizardActions.OfType<VariableWizardWithPageAction>().ToList())
            {
                await action.RunAction();
            }
        }

        /// <summary>
        /// Called before the wizard moves on to the next page.
        /// </summary>
        public virtual void BeforeNextPage(VariableWizardPage nextPage)
        {
        }

        /// <summary>
        /// Called when the wizard takes the page in.
        /// </summary>
        public virtual void OnPageAttachedToWizard()
        {
        }

        internal void SetEnableWhenDataReceived(Type[] dataTypes)
        {
            EnableWhenDataReceived = dataTypes ?? Array.Empty<Type>();
            IsEnabled = EnableWhenDataReceived.Count == 0;
        }

        /// <summary>
        /// Receives the data the other pages push.
        /// </summary>
        protected virtual void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
        }

        /// <summary>
        /// Shares data with the other pages of the wizard.
        /// </summary>
        protected void PushData<T>(T data)
            where T : IHaveVariableWizardData
        {
            ShareDataEvent?.Invoke(this, data);
        }

        /// <summary>
        /// Asks the wizard to abort: its running work and actions are cancelled.
        /// </summary>
        protected void OnWizardAbort()
        {
            _cancellation.Cancel();
            WorkingState.CancelWork();
            WizardAbortRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Asks the wizard to move on to the next page, as its next button does.
        /// </summary>
        public void RequestNextPage()
        {
            NextPageRequested?.Invoke(this, EventArgs.Empty);
        }

        private void VariableWizardActionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // What an action shares goes out as if the page pushed it.
            foreach (VariableWizardAction action in e.NewItems?.OfType<VariableWizardAction>() ?? Enumerable.Empty<VariableWizardAction>())
            {
                action.ShareDataEvent += (_, data) => ShareDataEvent?.Invoke(this, data);
            }
        }

        #endregion
    }
}
