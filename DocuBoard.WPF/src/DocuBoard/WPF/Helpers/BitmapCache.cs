using System;
using System.Windows.Media.Imaging;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// Hands out the image behind a resource link, loading it once.
    /// </summary>
    public static class BitmapCache
    {
        public static BitmapImage RequestBitmap(Uri uri)
        {
            return uri.GetCachedImage();
        }
    }
}
