using System.Collections.Generic;
using Bradefen.Controls.Documentation.Entities;

using JetBrains.Annotations;

namespace DocuBoard.BL.Events.Documentation
{
    /// <summary>
    /// This event is published when documentation pages were imported
    /// </summary>
    public class OnDocumentationPagesImported
    {
        public OnDocumentationPagesImported([NotNull]List<DocumentationPage> pages)
        {
            Pages = pages;
        }

        [NotNull]
        public List<DocumentationPage> Pages { get; }
    }
}
