using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Bradefen.Controls.PdfScanning.Config;
using DevExpress.Mvvm;
using Microsoft.Win32;

namespace Bradefen.Controls.PdfScanning.Controls
{
    /// <summary>
    /// A supplier's scan configs tried on an example PDF: OrginalPdf is the PDF as loaded, Pdf the one
    /// the last scan returned.
    /// </summary>
    public class PdfScannerConfigViewModel : BindableBase
    {
        private MemoryStream _orginalPdf;
        private MemoryStream _pdf;

        public PdfScannerConfigViewModel(List<PdfScanConfig> configs)
        {
            Configs = new ObservableCollection<ConfigViewModel>(configs.Select(f => new ConfigViewModel(f)));
            OpenPdfCommand = new DelegateCommand(OpenPdf);
        }

        public ObservableCollection<ConfigViewModel> Configs { get; }

        public DelegateCommand OpenPdfCommand { get; }

        public MemoryStream OrginalPdf
        {
            get => _orginalPdf;
            private set => SetProperty(ref _orginalPdf, value, nameof(OrginalPdf));
        }

        public MemoryStream Pdf
        {
            get => _pdf;
            private set => SetProperty(ref _pdf, value, nameof(Pdf));
        }

        public void LoadPdf(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            OrginalPdf = copy;
            Pdf = new MemoryStream(copy.ToArray());
        }

        /// <summary>
        /// Tries every config on the loaded PDF and marks each as found or not.
        /// </summary>
        public void ScanPdf()
        {
            if (OrginalPdf == null)
            {
                return;
            }

            using (var scanner = new PdfScanner(OrginalPdf.ToArray()) { MarkScannedAreas = true })
            {
                foreach (var config in Configs)
                {
                    config.IsSuccess = !string.IsNullOrWhiteSpace(scanner.TryFindValue(config.Config).ParsedText);
                }

                Pdf = new MemoryStream(scanner.GetPdf());
            }
        }

        private void OpenPdf()
        {
            var dialog = new OpenFileDialog { Filter = "PDF (*.pdf)|*.pdf" };
            if (dialog.ShowDialog() != true)
            {
                return;
            }

            using (var stream = File.OpenRead(dialog.FileName))
            {
                LoadPdf(stream);
            }

            ScanPdf();
        }
    }
}
