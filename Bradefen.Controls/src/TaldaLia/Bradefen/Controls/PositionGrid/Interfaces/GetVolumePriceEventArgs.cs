/*
 * Async event data asking for the volume prices of one article. VolumePrices stays null until a
 * handler sets it.
 */
using System.Collections.Generic;
using Bradefen.Core.Threading;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Interfaces
{
    public class GetVolumePriceEventArgs : AsyncEventArgs
    {
        public GetVolumePriceEventArgs(int articleI3D) { ArticleI3D = articleI3D; }
        public int ArticleI3D { get; }
        public IList<IVolumePrice> VolumePrices { get; set; }
    }
}
