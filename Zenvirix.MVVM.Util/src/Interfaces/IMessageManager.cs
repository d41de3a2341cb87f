using System.Windows;

namespace Zenvirix.MVVM.Util.Interfaces
{
    /// <summary>
    /// shortcut interface to help manage messages, typically inherited on mvvm base class
    /// </summary>
    public interface IMessageManager
    {
        #region Methods

        /// <summary>
        /// Shows the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="image">The image.</param>
        /// <returns></returns>
        MessageBoxResult Show(string message, string title = "", MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxImage image = MessageBoxImage.None);

        /// <summary>
        /// Shows the error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="title">The title.</param>
        /// <param name="buttons">The buttons.</param>
        /// <param name="image">The image.</param>
        /// <returns></returns>
        MessageBoxResult ShowError(string message, string title = "Fehler", MessageBoxButton buttons = MessageBoxButton.OK, MessageBoxImage image = MessageBoxImage.Hand);

        #endregion Methods
    }
}
