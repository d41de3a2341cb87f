using System.Windows;

namespace Bradefen.Controls.Interfaces
{
    /// <summary>
    /// Shows a message box and answers the index of the button pressed.
    /// </summary>
    public interface IShowMessageBox
    {
        int ShowMessageBox(string title, string message, MessageBoxButton buttons);

        int ShowMessageBox(string title, string message, params string[] buttons);
    }
}
