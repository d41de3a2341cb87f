using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;

namespace DocuBoard.WPF.Events
{
    /// <summary>
    ///     A Eventbus event that informs ViewModels that a Documentation was selected in the Hierarchy
    /// </summary>
    public class DocumentationHierarchyChangedEvent
    {
        /// <summary>
        /// Documentation is set once here and cannot change afterwards.
        /// </summary>
        public DocumentationHierarchyChangedEvent(AssetManagementDocumentationDTO documentation)
        {
            Documentation = documentation;
        }

        public AssetManagementDocumentationDTO Documentation { get; }
    }
}
