// Stand-in for WPF's PresentationCore, for Mono only, which has no WPF: the image types that the
// BL's non-UI classes (the wizard task results and pages) hold, so that the tests, which run under
// Mono here, can load those classes. Nothing is drawn. On Windows the real assembly is used.
using System;

namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }
}

namespace System.Windows.Media.Imaging
{
    public class BitmapImage : ImageSource
    {
        public BitmapImage()
        {
        }

        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }
    }
}
