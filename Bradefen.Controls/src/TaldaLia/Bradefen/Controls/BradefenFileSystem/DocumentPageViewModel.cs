/*
 * Shows a document's pages as image data and opens the selected page externally. The constructor
 * copies the pages into an observable collection, appends ".jpeg" to the filename and selects the
 * first page. OpenImageCommand runs OpenImage, which writes the selected page's bytes to a file
 * named from Filename and then launches that file.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using Bradefen.Core.Utils;
using Bradefen.Data.WebServices.Administration.FileManagement;
using TaldaLia.Bradefen.Controls.BradefenFileSystem.Helpers;
using DevExpress.Mvvm;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem
{
    public class DocumentPageViewModel : BindableBase
    {
        private BradefenObservableCollection<DocPagesDTO> _documentPages;
        private DocPagesDTO _selectedImage;
        private string _filename;

        public BradefenObservableCollection<DocPagesDTO> DocumentPages
        {
            get => _documentPages;
            set => SetProperty(ref _documentPages, value, nameof(DocumentPages));
        }

        public DocPagesDTO SelectedImage
        {
            get => _selectedImage;
            set => SetProperty(ref _selectedImage, value, nameof(SelectedImage));
        }

        public string Filename
        {
            get => _filename;
            set => SetProperty(ref _filename, value, nameof(Filename));
        }

        public AsyncCommand OpenImageCommand { get; }

        public DocumentPageViewModel(List<DocPagesDTO> docPages, string filename)
        {
            // An empty list is rejected here, so First() below has an element to return.
            Guard.NotNullOrEmpty(docPages, nameof(docPages));
            Guard.NotNullOrWhiteSpace(filename, nameof(filename), null);
            OpenImageCommand = new AsyncCommand(OpenImage);
            
            DocumentPages = new BradefenObservableCollection<DocPagesDTO>(docPages);
            // For example, "Invoice" becomes "Invoice.jpeg". That name is then passed to
            // GenerateUniqueFileName when a page is opened.
            Filename = filename + ".jpeg";
            SelectedImage = DocumentPages.First();
        }


        public async Task OpenImage()
        {
            string tempFileName = FileNameHelper.GenerateUniqueFileName(Filename, null);
            // FileMode.Create overwrites any existing file with that name.
            using (FileStream fileStream = File.Open(tempFileName, FileMode.Create, FileAccess.Write))
            {
                await fileStream.WriteAsync(SelectedImage.Data, 0, SelectedImage.Data.Length);
            }

            // Runs only after the using block has disposed the stream, so all bytes are written
            // and the file is closed when it is launched.
            ProcessHelper.Start(tempFileName, null);
        }
    }
}
