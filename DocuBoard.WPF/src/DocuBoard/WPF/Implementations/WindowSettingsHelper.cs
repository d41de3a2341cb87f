/*
 * Offers three preset window settings; each read calls WithSize(...).Resize() again rather than
 * returning a stored instance.
 */
using Zenvirix.MVVM.Util.Implementations.Manager;

namespace DocuBoard.WPF.Implementations
{
    public class WindowSettingsHelper
    {
        #region Properties

        public static WindowSettings Small => WindowSettings.WithSize(300, 200, 300, 200)
            .Resize();

        public static WindowSettings Medium => WindowSettings.WithSize(1000, 640, 800, 450)
            .Resize();

        public static WindowSettings Large => WindowSettings.WithSize(1500, 806, 1000, 603)
            .Resize();

        #endregion Properties
    }
}
