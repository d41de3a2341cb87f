/*
 * Fallback viewer for documents that no specialised viewer handles: it keeps the document and its
 * raw bytes and lets the user save them to disk. Once the save succeeds, it asks the operating
 * system to open the new file with its associated program. Initialize must run before
 * SaveDocument, because saving reads Document.Name and DocumentData.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DocumentView.Abstraction;
using Microsoft.Win32;

namespace DocuBoard.WPF.Views.DataExplorer.DocumentView
{
    public class DefaultViewerViewModel : Screen, IViewer
    {
        private IDocument _document;
        private byte[] _documentData;

        /// <summary>
        /// A new BitmapImage is created on every read of this property.
        /// </summary>
        public ImageSource Image => new BitmapImage(ResourceLinks.Unbekannt);

        public bool IsDefault => true;

        /// <summary>
        /// A single empty ending, which every file name ends with; the conductor looks at
        /// non-default viewers first and falls back to this one.
        /// </summary>
        public string[] FileEndings => new[] { "" };

        public IDocument Document
        {
            get => _document;
            set => Set(ref _document, value);
        }

        public byte[] DocumentData
        {
            get => _documentData;
            set => Set(ref _documentData, value);
        }

        public void Initialize(IDocument document, byte[] data)
        {
            Document = document;
            DocumentData = data;
        }

        public void SaveDocument()
        {
            var saveDialog = new SaveFileDialog
            {
                FileName = Document.Name,
            };

            // ShowDialog returns a nullable bool, so both cancel (false) and null skip the save.
            if (saveDialog.ShowDialog() == true)
            {
                using (var stream = saveDialog.OpenFile())
                {
                    stream.Write(DocumentData, 0, DocumentData.Length);
                }

                // Runs only after the using block has disposed the stream, so the file is fully
                // written before it is launched.
                TryRunFile(saveDialog.FileName);
            }
        }

        private void TryRunFile(string filePath)
        {
            try
            {
                System.Diagnostics.Process.Start(filePath);
            }
            catch (Exception ex)
            {
                // Launch failures are logged and not rethrown, so the save still counts as done.
                DocuBoardLogging.DocuBoardUiLogger.Error($"Datei {filePath} kann nicht geöffnet werden.", ex);
            }
        }
    }
}
