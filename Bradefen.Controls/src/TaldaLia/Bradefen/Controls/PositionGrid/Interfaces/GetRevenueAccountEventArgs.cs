/*
 * Event data asking for a revenue account. The article key and the reverse-charge flag are fixed
 * at construction, and RevenueAccount stays null until a handler sets it.
 */
using Bradefen.Core.Threading;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public class GetRevenueAccountEventArgs : AsyncEventArgs
    {
        public GetRevenueAccountEventArgs(int articleI3D, bool isReverseChargeActive)
        {
            ArticleI3D = articleI3D;
            IsReverseChargeActive = isReverseChargeActive;
        }

        public int ArticleI3D { get; }

        public bool IsReverseChargeActive { get; }


        public int? RevenueAccount { get; set; }
    }
}
