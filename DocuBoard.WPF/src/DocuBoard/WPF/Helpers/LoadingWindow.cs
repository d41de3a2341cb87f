using System;
using System.Windows;

namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// A small window that shows a text while work runs; it shows on creation and closes on Dispose.
    /// Content can be set to update the text.
    /// </summary>
    public class LoadingWindow : Window, IDisposable
    {
        public LoadingWindow(string text)
        {
            Content = text;
            WindowStyle = WindowStyle.ToolWindow;
            SizeToContent = SizeToContent.WidthAndHeight;
            MinWidth = 300;
            Padding = new Thickness(20);
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ShowInTaskbar = false;
            Topmost = true;
            Show();
        }

        public static LoadingWindow Show(string text) => new LoadingWindow(text);

        public void Dispose() => Close();
    }
}
