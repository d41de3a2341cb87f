/*
 * Switches the DevExpress application theme by name and retries when setting or preloading the
 * theme throws. AllThemes is a fixed list of nine DevExpress theme names filled in the
 * constructor. CurrentTheme stays null until ChangeTheme finishes without an exception, and then
 * holds the last theme applied.
 */
using DevExpress.Xpf.Core;
using DocuBoard.WPF.Abstractions;
using System;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Implementations
{
    public class ThemeManager : IThemeManager
    {
        public ThemeManager()
        {
            AllThemes = new[] { "Office2019White", "Office2019DarkGray", "Office2019HighContrast", "Office2019Black", "Office2019Colorful", "MetropolisDark", "MetropolisLight", "Office2016White", "Office2016Colorful" };
        }

        #region IThemeManager

        public string[] AllThemes { get; private set; }

        public string CurrentTheme { get; private set; }

        /// <summary>
        /// Each attempt assigns the theme name and awaits preloading its resources. Success leaves
        /// the loop. A failure records the exception and waits 200 ms, so five failures add about
        /// one second of delays before the last exception is rethrown.
        /// </summary>
        public async void ChangeTheme(string theme)
        {
            Exception lastException = null;

            // Hack: try multiple times
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    // A theme already active before the first attempt ends the loop without
                    // preloading again.
                    if (i == 0 && ApplicationThemeHelper.ApplicationThemeName == theme)
                        break;

                    // Later attempts skip the name check because a failed attempt may already have
                    // assigned the name here, and the check would then end the retries.
                    ApplicationThemeHelper.ApplicationThemeName = theme;
                    await DevExpress.Xpf.Core.ThemeManager.PreloadThemeResourceAsync(theme);
                    // Cleared so that a success after earlier failures does not rethrow an old
                    // exception at the end.
                    lastException = null;
                    break;
                }
                catch (Exception ex)
                {
                    lastException = ex;
                }

                await Task.Delay(200);
            }

            // After five failures the last exception is rethrown and CurrentTheme keeps its
            // previous value.
            if (lastException != null)
                throw lastException;

            CurrentTheme = theme;
        }

        #endregion IThemeManager
    }
}
