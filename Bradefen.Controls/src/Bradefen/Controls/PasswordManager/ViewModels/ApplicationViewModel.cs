using System.Windows.Input;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    /// <summary>
    /// A program an item can be opened with: its icon, its name and the command that starts it.
    /// </summary>
    public class ApplicationViewModel
    {
        public byte[] Image { get; }

        public string Name { get; }

        public ICommand StartCommand { get; }

        public ApplicationViewModel(byte[] image, string name, ICommand startCommand)
        {
            Image = image;
            Name = name;
            StartCommand = startCommand;
        }
    }
}
