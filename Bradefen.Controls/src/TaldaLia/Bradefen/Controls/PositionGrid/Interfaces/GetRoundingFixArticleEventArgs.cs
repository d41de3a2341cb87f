/*
 * Async event data whose RoundingFixArticle stays null until a handler sets it.
 */
using Bradefen.Core.Threading;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public class GetRoundingFixArticleEventArgs : AsyncEventArgs
    {
        public IReceiptArticle RoundingFixArticle { get; set; }
    }
}
