/*
 * Exports a DevExpress diagram either to an in-memory PNG byte array or, through a save dialog, to
 * a PNG or PDF file. ExportDiagram asks GetFileName for a path and reports an error through the
 * message manager, resolved from IoC, when no path comes back. It then chooses the writer by file
 * extension and opens the containing folder afterwards. Extensions other than .png and .pdf fall
 * through to an unsupported-type error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using Caliburn.Micro;
using DevExpress.Diagram.Core;
using DevExpress.Xpf.Diagram;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.ServerRack.DiagramControlExtensions
{
    public static class ExportManager
    {
        #region Public Methods

        /// <summary>
        /// Returns the diagram as PNG bytes; ToArray copies the content before the using
        /// declaration disposes the stream.
        /// </summary>
        public static byte[] SaveToByteStream(DiagramControl diagramControl)
        {
            using MemoryStream memoryStream = new MemoryStream();
            diagramControl.ExportDiagram(memoryStream, DiagramExportFormat.PNG);

            return memoryStream.ToArray();
        }

        public static void ExportDiagram(string rackName, DiagramControl diagramControl)
        {
            var messageManager = IoC.Get<IMessageManager>();

            var path = GetFileName(rackName);

            // GetFileName returns empty when the dialog is cancelled or closed without confirming.
            if (path == string.Empty)
            {
                messageManager.ShowError(string.Format(LocalizedStrings.ExportManager_ExportDiagram_DerDateipfadOderDerDateinameWurdeNichtRichtigAngegebenOderErkannt0BitteVersuchenSieEsErneut, Environment.NewLine), LocalizedStrings.Error);
                return;
            }

            // The string comparison is case-sensitive, so a path ending in .PNG reaches the
            // unsupported-type error below.
            switch (Path.GetExtension(path))
            {
                case null:
                    messageManager.ShowError(LocalizedStrings.ExportManager_ExportDiagram_EsWurdeKeinDateitypMitAngegeben, LocalizedStrings.Error);
                    return;
                case ".png":
                    diagramControl.ExportDiagram(path);
                    OpenFolder(path);
                    return;
                case ".pdf":
                    // Create truncates an existing file, so no old trailing bytes remain after
                    // a shorter PDF is written.
                    using (var fileStream = new FileStream(path, FileMode.Create))
                    {
                        diagramControl.ExportToPdf(fileStream);
                        fileStream.Flush();
                    }

                    OpenFolder(path);
                    return;
            }
            messageManager.ShowError(string.Format(LocalizedStrings.ExportManager_ExportDiagram_DerAngegebeneDateitypWirdNichtUnterstützt0EsSindNurDieTypenPngUndPdfErlaubt, Environment.NewLine), LocalizedStrings.Error);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Prefills the dialog with localized text, the rack name and today's short date with its
        /// dots replaced by underscores, plus a .png extension.
        /// </summary>
        private static string GetFileName(string rackName)
        {
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                DefaultExt = ".png",
                FileName = LocalizedStrings.Serverschrank + rackName + LocalizedStrings.Export_Vom_ + DateTime.Now.ToShortDateString().Replace(".", "_") + ".png",
                Filter = LocalizedStrings.ExportManager_GetFileName_Png_Excel_Dateiformat___Png__Pdf___Png___pdf
            };

            var result = saveFileDialog.ShowDialog();

            // ShowDialog returns bool?, and only an explicit true counts as confirmation; false
            // and null both give empty.
            return result == true ? saveFileDialog.FileName : string.Empty;
        }

        /// <summary>
        /// Opens the file's directory through Process.Start; a path without a directory part does
        /// nothing.
        /// </summary>
        private static void OpenFolder(string filename)
        {
            var directory = Path.GetDirectoryName(filename);

            if (string.IsNullOrWhiteSpace(directory))
            {
                return;
            }

            Process.Start(directory);
        }

        #endregion
    }
}
