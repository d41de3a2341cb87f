using Bradefen.Controls.Documentation.Entities;

using JetBrains.Annotations;

namespace DocuBoard.BL.Events.Documentation
{
    /// <summary>
    /// This event is published when a documentation page was deleted
    /// </summary>
    
    public class OnDocumentationPageDeleted
    {
        /// <summary>
        /// This event is published when a documentation page was deleted
        /// </summary>
        /// <param name="documentationPage">The deleted documentation page</param>
        public OnDocumentationPageDeleted([NotNull] DocumentationPage documentationPage)
        {
            // The page object is kept after deletion so subscribers can still read its data, for
            // example to remove it from a tree.
            DocumentationPage = documentationPage;
        }

        /// <summary>
        /// The deleted documentation page
        /// </summary>
        [NotNull]
        public DocumentationPage DocumentationPage { get; }
    }
}
