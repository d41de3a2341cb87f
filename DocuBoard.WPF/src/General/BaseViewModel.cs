using System.Collections.Specialized;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Abstractions.ViewModel;

namespace DocuBoard.WPF.Views.General
{
    /// <summary>
    /// Screen base that shows a loading indicator while any loading message is active.
    /// </summary>
    public class BaseViewModel : Screen, IViewModelWithLoadingMessages
    {
        #region Fields

        private bool _isLoading;
        private string _loadingMessage;

        #endregion

        #region CTor

        protected BaseViewModel()
        {
            LoadingMessages = new BindableCollection<LoadingMessage>();
            LoadingMessages.CollectionChanged += LoadingMessagesOnCollectionChanged;
        }

        #endregion

        #region Props

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public string LoadingMessage
        {
            get => _loadingMessage;
            set => Set(ref _loadingMessage, value);
        }

        public BindableCollection<LoadingMessage> LoadingMessages { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the message while the returned scope is not disposed.
        /// </summary>
        protected LoadingMessage Loading(string message)
        {
            return new LoadingMessage(message, this);
        }

        /// <summary>
        /// Recomputed on every change: loading while at least one message exists, showing the most
        /// recently added one, and cleared when the collection empties.
        /// </summary>
        private void LoadingMessagesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            IsLoading = LoadingMessages.Count > 0;
            LoadingMessage = LoadingMessages.LastOrDefault()?.Message;
        }

        #endregion
    }

    public static class BaseViewModelExtensions
    {
        /// <summary>
        /// Shows a 'loading...' message on the current view.
        ///
        /// When the returned object is disposed, the message is removed.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="loadingMessage">The message to show while loading.</param>
        public static LoadingMessage Loading(this BaseViewModel viewModel, string loadingMessage)
        {
            // Disposing the returned object removes the message, which can in turn end the loading
            // state.
            return new LoadingMessage(loadingMessage, viewModel);
        }
    }
}
