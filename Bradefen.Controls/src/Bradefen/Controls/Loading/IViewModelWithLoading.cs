namespace Bradefen.Controls.Loading
{
    /// <summary>
    /// A view model that shows a loading indicator with a message while it works.
    /// </summary>
    public interface IViewModelWithLoading
    {
        bool IsLoading { get; set; }

        string LoadingMessage { get; set; }
    }
}
