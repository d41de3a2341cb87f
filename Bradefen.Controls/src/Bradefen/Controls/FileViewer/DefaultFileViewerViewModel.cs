/*
 * Fallback file viewer model that reports itself as the default and claims no file extensions.
 * Initialize stores the file name as a bindable property and keeps the bytes in a private field.
 */
using DevExpress.Mvvm;

namespace Bradefen.Controls.FileViewer
{
    public class DefaultFileViewerViewModel : BindableBase, IFileViewer
    {
        public bool IsDefault
        {
            get { return true; }
        }

        public string[] FileExtensions
        {
            // Returns a new empty array on every read.
            get { return new string[] { }; }
        }

        private string _fileName;
        public string FileName
        {
            get { return _fileName; }
            set { SetProperty(ref _fileName, value, () => FileName); }
        }

        private byte[] _fileData;
        public void Initialize(string fileName, byte[] fileData)
        {
            FileName = fileName;
            _fileData = fileData;
        }
    }
}
