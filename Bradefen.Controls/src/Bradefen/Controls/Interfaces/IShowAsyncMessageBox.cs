using System.Threading.Tasks;
using System.Windows;

namespace Bradefen.Controls.Interfaces
{
    /// <summary>
    /// Shows a message box and answers, once it closes, the index of the button pressed.
    /// </summary>
    public interface IShowAsyncMessageBox
    {
        Task<int> ShowMessageBox(string title, string message, MessageBoxButton buttons);

        Task<int> ShowMessageBox(string title, string message, params string[] buttons);
    }
}
