using System.Collections.Generic;
using Bradefen.Controls.Documentation.Entities;

using JetBrains.Annotations;

namespace DocuBoard.BL.Events.Documentation
{
    /// <summary>
    /// This event is published when certain documentation pages were updated
    /// </summary>
    
    public class OnDocumentationPagesUpdated
    {
        /// <summary>
        /// This event is published when certain documentation pages were updated
        /// </summary>
        public OnDocumentationPagesUpdated([NotNull]List<DocumentationPage> pages)
        {
            // The list is stored by reference; the property has no setter, but the list contents
            // can still be changed by anyone holding it.
            Pages = pages;
        }

        /// <summary>
        /// Only the reference is read-only; subscribers should not assume the list stays unchanged
        /// while they handle the event.
        /// </summary>
        [NotNull]
        public List<DocumentationPage> Pages { get; }
    }
}
