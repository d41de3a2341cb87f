using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Wizard
{
    /// <summary>
    /// Steps through the pages of a wizard in order, skipping separators.
    /// </summary>
    public class WizardHelperViewModel<TOwner> : BindableBase
    {
        private WizardPageViewModel<TOwner> _currentPage;

        public WizardHelperViewModel(TOwner owner)
        {
            Owner = owner;
            Pages = new ObservableCollection<WizardPageViewModel<TOwner>>();
            Pages.CollectionChanged += PagesOnCollectionChanged;
            NavigateToNextPageCommand = new DelegateCommand(NavigateToNextPage, () => NextPage != null);
            NavigateToPreviousPageCommand = new DelegateCommand(NavigateToPreviousPage, () => PreviousPage != null);
        }

        public TOwner Owner { get; }

        public ObservableCollection<WizardPageViewModel<TOwner>> Pages { get; }

        public WizardPageViewModel<TOwner> CurrentPage
        {
            get => _currentPage;
            private set
            {
                if (_currentPage != null)
                    _currentPage.IsCurrent = false;
                SetProperty(ref _currentPage, value, () => CurrentPage);
                if (_currentPage != null)
                {
                    _currentPage.IsCurrent = true;
                    _currentPage.OnInitialize();
                }
            }
        }

        /// <summary>
        /// The first page after CurrentPage that is not a separator; null on the last page.
        /// </summary>
        public WizardPageViewModel<TOwner> NextPage => Pages.Skip(Pages.IndexOf(CurrentPage) + 1).FirstOrDefault(page => !page.IsSeparator);

        /// <summary>
        /// The last page before CurrentPage that is not a separator; null on the first page.
        /// </summary>
        public WizardPageViewModel<TOwner> PreviousPage => CurrentPage == null
            ? null
            : Pages.Take(Pages.IndexOf(CurrentPage)).LastOrDefault(page => !page.IsSeparator);

        public DelegateCommand NavigateToNextPageCommand { get; }

        public DelegateCommand NavigateToPreviousPageCommand { get; }

        public void NavigateToFirstPage()
        {
            CurrentPage = Pages.FirstOrDefault(page => !page.IsSeparator);
        }

        private void NavigateToNextPage()
        {
            var next = NextPage;
            if (next != null)
                CurrentPage = next;
        }

        private void NavigateToPreviousPage()
        {
            var previous = PreviousPage;
            if (previous != null)
                CurrentPage = previous;
        }

        private void PagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null)
                return;
            foreach (WizardPageViewModel<TOwner> page in e.NewItems)
            {
                page.SharedState = Owner;
            }
        }
    }
}
