using System;
using System.Windows;

namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// Raised after the preview switched files; CurrentView is the view now shown, or null when no
    /// file is shown.
    /// </summary>
    public class FileChangedEventArgs : EventArgs
    {
        public FileChangedEventArgs(FrameworkElement currentView)
        {
            CurrentView = currentView;
        }

        public FrameworkElement CurrentView { get; }
    }
}
