/*
 * Lists the available theme names and the current one, and switches the theme by name.
 */
namespace DocuBoard.WPF.Abstractions
{
    public interface IThemeManager
    {
        string[] AllThemes { get; }
        string CurrentTheme { get; }
        void ChangeTheme(string theme);
    }
}
