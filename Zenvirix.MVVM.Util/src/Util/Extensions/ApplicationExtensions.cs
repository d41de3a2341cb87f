using System.Windows;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    public static class ApplicationExtensions
    {
        /// <summary>
        /// The text resource of the application under the given key; the key itself when there is
        /// none (a text that is already localized).
        /// </summary>
        public static string FindText(this Application application, string key)
        {
            return application?.TryFindResource(key) as string ?? key;
        }
    }
}
