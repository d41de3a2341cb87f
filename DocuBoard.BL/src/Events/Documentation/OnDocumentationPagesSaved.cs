using System.Collections.Generic;
using Bradefen.Controls.Documentation.Entities;

using JetBrains.Annotations;

namespace DocuBoard.BL.Events.Documentation
{
    /// <summary>
    /// This event is published when documentation pages were saved
    /// </summary>
    public class OnDocumentationPagesSaved
    {
        public OnDocumentationPagesSaved([NotNull]List<DocumentationPage> pages)
        {
            Pages = pages;
        }

        [NotNull]
        public List<DocumentationPage> Pages { get; }
    }
}
