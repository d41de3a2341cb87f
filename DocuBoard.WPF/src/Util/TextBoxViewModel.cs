/*
 * Shows a given text in a resizable modal dialog with a command that copies it to the clipboard.
 * ShowDialog sets the title and Content before opening the window, so the bound view shows them
 * from the start; the returned task completes when the dialog closes.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;

namespace DocuBoard.WPF.Views.Util
{
    public class TextBoxViewModel : Screen
    {
        private readonly IWindowManager _windowManager;
        private string _content;

        public TextBoxViewModel(IWindowManager windowManager)
        {
            _windowManager = windowManager;
            // Copies whatever Content holds when the command runs, not a value captured here.
            CopyToClipboardCommand = new DelegateCommand(() => Clipboard.SetText(Content));
            
        }

        public Task ShowDialog(string title, string content)
        {
            DisplayName = title;
            Content = content;
            dynamic settings = new System.Dynamic.ExpandoObject();
            settings.ResizeMode = ResizeMode.CanResizeWithGrip;
            settings.MinWidth = 350;
            settings.MaxWidth = 800;
            settings.SizeToContent = SizeToContent.Manual;
            return _windowManager.ShowDialogAsync(this, null, settings);
        }

        public ICommand CopyToClipboardCommand { get; set; }

        public string Content
        {
            get => _content;
            set => Set(ref _content, value);
        }
    }
}
