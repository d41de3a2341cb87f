namespace DocuBoard.WPF.Views.DataExplorer;

/// <summary>
/// Interface für ViewModels die im DataExplorer verwendet werden wollen,
/// um ihren Content an den <see cref="DataExplorerViewModel"/> zu binden.
/// </summary>
public interface IProvideContentToDisplay
{
    /// <summary>
    /// The view model the data explorer displays for this item.
    /// </summary>
    object ContentViewModel { get; }

    /// <summary>
    /// Bestimmt ob der contentViewModel angezeigt werden muss, wenn das ContentViewModel unter diesem ViewModel Siehts
    /// </summary>
    bool AllowContentToChange { get; }
}
