using Bradefen.Controls.Documentation.Entities;

using JetBrains.Annotations;

namespace DocuBoard.BL.Events.Documentation
{
    /// <summary>
    /// This event is published when a documentation page was created
    /// </summary>
    
    public class OnDocumentationPageCreated
    {
        /// <summary>
        /// This event is published when a documentation page was created
        /// </summary>
        /// <param name="documentationPage">The new documentation page</param>
        public OnDocumentationPageCreated([NotNull]DocumentationPage documentationPage)
        {
            // The page is stored by reference, so subscribers see the same object the publisher
            // created.
            DocumentationPage = documentationPage;
        }

        /// <summary>
        /// The new documentation page
        /// </summary>
        [NotNull]
        public DocumentationPage DocumentationPage { get; }

        /// <summary>
        /// Should the documentation tree be reloaded?
        /// </summary>
        public bool ReloadTree { get; set; }
    }
}
