using System.Windows;

namespace Bradefen.Controls.Interfaces
{
    /// <summary>
    /// Shows a message box and answers the button pressed.
    /// </summary>
    public interface IMessageBoxDialog
    {
        MessageBoxResult ShowMessageBox(string title, string message, MessageBoxButton buttons = MessageBoxButton.OK);
    }
}
