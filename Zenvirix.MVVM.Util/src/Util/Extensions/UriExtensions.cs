using System;
using System.Collections.Concurrent;
using System.Windows.Media.Imaging;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Loads images behind resource links once and hands out the same image afterwards.
    /// </summary>
    public static class UriExtensions
    {
        private static readonly ConcurrentDictionary<Uri, BitmapImage> CachedImages = new ConcurrentDictionary<Uri, BitmapImage>();

        /// <summary>
        /// Returns the image behind the link. The first call loads and freezes it; later calls for
        /// the same link return that image, so many tree items share one image.
        /// </summary>
        /// <param name="uri">The link to the image.</param>
        /// <returns>The frozen image.</returns>
        public static BitmapImage GetCachedImage(this Uri uri)
        {
            return CachedImages.GetOrAdd(uri, x =>
            {
                var image = new BitmapImage(x);
                image.Freeze();
                return image;
            });
        }
    }
}
