using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Implementations.MessageBox
{
    /// <summary>
    /// Message box for long texts and free button captions; PressedButtonIndex tells which button
    /// closed it (-1 when it was closed otherwise).
    /// </summary>
    public class MessageBoxViewModel : Screen
    {
        private string _message;

        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                NotifyOfPropertyChange();
            }
        }

        public List<MessageBoxButtonItem> Buttons { get; private set; } = new List<MessageBoxButtonItem>();

        public int PressedButtonIndex { get; private set; } = -1;

        /// <summary>
        /// A text over the character or line limit does not fit a standard message box.
        /// </summary>
        public static bool IsTextTruncatable(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            return text.Length > MessageBoxLimits.CharLimit
                   || text.Split('\n').Length > MessageBoxLimits.LineLimit;
        }

        /// <summary>
        /// buttonIndexes gives the index each button reports; without it a button reports its position.
        /// </summary>
        public MessageBoxViewModel Initialize(string title, string message, string[] buttons, List<int> buttonIndexes = null)
        {
            DisplayName = title;
            Message = message;
            PressedButtonIndex = -1;
            Buttons = (buttons ?? new string[0]).Select((text, position) =>
                new MessageBoxButtonItem(text, new DelegateCommand(() => Press(buttonIndexes != null && position < buttonIndexes.Count ? buttonIndexes[position] : position)))).ToList();
            NotifyOfPropertyChange(nameof(Buttons));
            return this;
        }

        private void Press(int index)
        {
            PressedButtonIndex = index;
            TryCloseAsync(true);
        }
    }

    public class MessageBoxButtonItem
    {
        public MessageBoxButtonItem(string text, ICommand command)
        {
            Text = text;
            Command = command;
        }

        public string Text { get; }

        public ICommand Command { get; }
    }
}
