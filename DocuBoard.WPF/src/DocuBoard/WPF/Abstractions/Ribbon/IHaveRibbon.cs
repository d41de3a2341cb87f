using Caliburn.Micro;
using DocuBoard.WPF.Views.Shell;

namespace DocuBoard.WPF.Abstractions.Ribbon
{
    /// <summary>
    /// Implement this interface in a child view model if you want a custom ribbon for the content on the screen
    /// This will only work if <see cref="IMainWindowViewModel"/> is the parent of a given child view model.
    /// </summary>
    public interface IHaveRibbon
    {
        /// <summary>
        /// An observable collection in which each <see cref="RibbonCategoryViewModel"/> will be displayed as a ribbon tab.
        /// </summary>
        IObservableCollection<RibbonCategoryViewModel> Categories { get; }
    }
}
