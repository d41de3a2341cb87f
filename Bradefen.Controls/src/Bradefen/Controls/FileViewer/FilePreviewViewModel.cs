using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm;

namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// Shows one file at a time in the viewer that takes its extension (ignoring case), or in the
    /// default viewer when none does.
    /// </summary>
    public class FilePreviewViewModel : BindableBase
    {
        private IFileViewer _currentViewer;
        private FrameworkElement _currentView;

        public event EventHandler<FileChangedEventArgs> FileChanged;

        public IFileViewer CurrentViewer
        {
            get => _currentViewer;
            private set => SetProperty(ref _currentViewer, value, () => CurrentViewer);
        }

        /// <summary>
        /// The view of CurrentViewer, with the viewer as its DataContext; a host shows it in a
        /// ContentControl.
        /// </summary>
        public FrameworkElement CurrentView
        {
            get => _currentView;
            private set => SetProperty(ref _currentView, value, () => CurrentView);
        }

        /// <summary>
        /// Every viewer this preview can show, each created anew for each file.
        /// </summary>
        public static IList<IFileViewer> CreateViewers()
        {
            return new List<IFileViewer>
            {
                new PdfFileViewerViewModel(),
                new WordFileViewerViewModel(),
                new TextFileViewerViewModel(),
                new EmailFilePreviewViewModel(),
                new DefaultFileViewerViewModel()
            };
        }

        /// <summary>
        /// The viewer that takes the file's extension; the default viewer when no other does.
        /// </summary>
        public static IFileViewer FindViewer(IEnumerable<IFileViewer> viewers, string fileName)
        {
            var list = viewers.ToList();
            string extension = Path.GetExtension(fileName ?? string.Empty);
            return list.FirstOrDefault(viewer => !viewer.IsDefault && viewer.FileExtensions.Any(known => string.Equals(known, extension, StringComparison.OrdinalIgnoreCase)))
                   ?? list.First(viewer => viewer.IsDefault);
        }

        public void ShowFile(string fileName, byte[] fileData)
        {
            IFileViewer viewer = FindViewer(CreateViewers(), fileName);
            viewer.Initialize(fileName, fileData);

            FrameworkElement view = CreateView(viewer);
            view.DataContext = viewer;

            CurrentViewer = viewer;
            CurrentView = view;
            FileChanged?.Invoke(this, new FileChangedEventArgs(view));
        }

        public void ShowNoFile()
        {
            CurrentViewer = null;
            CurrentView = null;
            FileChanged?.Invoke(this, new FileChangedEventArgs(null));
        }

        private static FrameworkElement CreateView(IFileViewer viewer)
        {
            switch (viewer)
            {
                case PdfFileViewerViewModel _:
                    return new PdfFileViewerView();
                case WordFileViewerViewModel _:
                    return new WordFileViewerView();
                case TextFileViewerViewModel _:
                    return new TextFileViewerView();
                case EmailFilePreviewViewModel _:
                    return new EmailFilePreviewView();
                default:
                    return new DefaultFileViewerView();
            }
        }
    }
}
