using Caliburn.Micro;

namespace DocuBoard.WPF.Abstractions.ViewModel
{
    /// <summary>
    /// Interface für ViewModels die LoadingMessages besitzen.
    /// </summary>
    public interface IViewModelWithLoadingMessages
    {
        /// <summary>
        /// Bindable so the view can show and clear loading messages while the view model works.
        /// </summary>
        BindableCollection<LoadingMessage> LoadingMessages { get; }
    }
}
