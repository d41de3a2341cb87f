using Caliburn.Micro;
using DocuBoard.BL.VariableWizard.WizardData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// Runs a chain of wizard pages: shows one page at a time and moves on along the chain. The
    /// data a page or action shares reaches every page the wizard knows and their actions; a page
    /// that comes in later (a branch chosen by next-page logic) first gets everything shared
    /// before, in order.
    /// </summary>
    public class VariableWizard : Conductor<VariableWizardPage>.Collection.OneActive
    {
        private readonly VariableWizardPage _firstVariableWizardPage;
        private readonly List<VariableWizardPage> _knownPages = new();
        private readonly List<Tuple<object, IHaveVariableWizardData>> _sharedData = new();
        private bool _isWorking;
        private Queue<Tuple<object, IHaveVariableWizardData>> _answers;

        public VariableWizard(VariableWizardPage firstVariableWizardPage, string displayName)
        {
            _firstVariableWizardPage = firstVariableWizardPage;
            DisplayName = displayName;
            AttachChain(firstVariableWizardPage);
        }

        /// <summary>
        /// Set while the wizard runs work that must not be left, e.g. the end actions.
        /// </summary>
        public bool IsWorking
        {
            get => _isWorking;
            set
            {
                _isWorking = value;
                NotifyOfPropertyChange(() => IsWorking);
                NotifyOfPropertyChange(() => CanNextPage);
                NotifyOfPropertyChange(() => CanPreviousPage);
            }
        }

        /// <summary>
        /// The wizard can move on when the shown page is not busy and the page after it is enabled.
        /// </summary>
        public bool CanNextPage => !IsWorking && ActiveItem != null && !ActiveItem.WorkingState.IsWorking && ActiveItem.GetNextPage()?.IsEnabled == true;

        public bool CanPreviousPage => !IsWorking && ActiveItem != null && Items.IndexOf(ActiveItem) > 0;

        protected override async Task OnInitializeAsync(CancellationToken cancellationToken)
        {
            await base.OnInitializeAsync(cancellationToken);
            await ActivateItemAsync(_firstVariableWizardPage, cancellationToken);
        }

        public override async Task ActivateItemAsync(VariableWizardPage item, CancellationToken cancellationToken = default)
        {
            if (item != null && !Items.Contains(item))
            {
                AttachChain(item);
                item.OnPageAttachedToWizard();
            }

            await base.ActivateItemAsync(item, cancellationToken);
            NotifyOfPropertyChange(() => CanNextPage);
            NotifyOfPropertyChange(() => CanPreviousPage);
        }

        /// <summary>
        /// Moves on to the page after the shown one. Pages behind the shown one are dropped first,
        /// so going back and choosing another branch does not keep the old one.
        /// </summary>
        public async Task NextPage()
        {
            if (!CanNextPage)
            {
                return;
            }

            VariableWizardPage currentPage = ActiveItem;
            VariableWizardPage nextPage = currentPage.GetNextPage();
            currentPage.BeforeNextPage(nextPage);

            int index = Items.IndexOf(currentPage);
            while (Items.Count > index + 1)
            {
                Items.RemoveAt(Items.Count - 1);
            }

            await ActivateItemAsync(nextPage, CancellationToken.None);
        }

        public async Task PreviousPage()
        {
            if (!CanPreviousPage)
            {
                return;
            }

            await ActivateItemAsync(Items[Items.IndexOf(ActiveItem) - 1], CancellationToken.None);
        }

        /// <summary>
        /// Aborts the wizard: the work of every page and every action is cancelled.
        /// </summary>
        public Task Cancel()
        {
            foreach (VariableWizardPage page in _knownPages.ToList())
            {
                page.WorkingState.CancelWork();
                foreach (VariableWizardAction action in page.VariableWizardActions.ToList())
                {
                    action.CancellationToken.Cancel();
                }
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Takes in the page and the pages chained behind it; each new one first gets the data
        /// shared so far.
        /// </summary>
        private void AttachChain(VariableWizardPage page)
        {
            while (page != null && !_knownPages.Contains(page))
            {
                _knownPages.Add(page);
                page.ShareDataEvent += PageOnShareDataEvent;
                page.WizardAbortRequested += PageOnWizardAbortRequested;
                page.NextPageRequested += PageOnNextPageRequested;

                foreach (Tuple<object, IHaveVariableWizardData> shared in _sharedData.ToList())
                {
                    Deliver(page, shared.Item1, shared.Item2);
                }

                page = page.NextVariableWizardPage;
            }
        }

        /// <summary>
        /// A page that answers a push with one of its own while it takes the push in (the backup
        /// pages answer each other's data with theirs) is not handed back to the others, which
        /// would answer again without end: once the push has gone round, the answer reaches the
        /// answering page's own actions, so that they keep that page's data.
        /// </summary>
        private void PageOnShareDataEvent(object sender, IHaveVariableWizardData wizardData)
        {
            _sharedData.Add(Tuple.Create(sender, wizardData));
            if (_answers != null)
            {
                _answers.Enqueue(Tuple.Create(sender, wizardData));
                return;
            }

            _answers = new Queue<Tuple<object, IHaveVariableWizardData>>();
            try
            {
                foreach (VariableWizardPage page in _knownPages.ToList())
                {
                    Deliver(page, sender, wizardData);
                }

                while (_answers.Count > 0)
                {
                    Tuple<object, IHaveVariableWizardData> answer = _answers.Dequeue();
                    Deliver((VariableWizardPage)answer.Item1, answer.Item1, answer.Item2);
                }
            }
            finally
            {
                _answers = null;
            }

            NotifyOfPropertyChange(() => CanNextPage);
        }

        /// <summary>
        /// A page gets the data of the others; of its own data only its actions get it.
        /// </summary>
        private static void Deliver(VariableWizardPage page, object sender, IHaveVariableWizardData wizardData)
        {
            if (ReferenceEquals(page, sender))
            {
                foreach (VariableWizardAction action in page.VariableWizardActions.ToList())
                {
                    action.OnOtherPagePushData(sender, wizardData);
                }

                return;
            }

            page.BaseOnOtherPagePushData(sender, wizardData);
        }

        private async void PageOnWizardAbortRequested(object sender, EventArgs e)
        {
            await Cancel();
        }

        private async void PageOnNextPageRequested(object sender, EventArgs e)
        {
            if (ReferenceEquals(sender, ActiveItem))
            {
                await NextPage();
            }
        }
    }
}
