/*
 * View model that shows ".txt" and ".xml" files as plain text by decoding the whole file as UTF-8
 * into the bound Text property.
 */
using DevExpress.Mvvm;
using System.Text;

namespace Bradefen.Controls.FileViewer
{
    public class TextFileViewerViewModel : BindableBase, IFileViewer
    {
        #region Properties
        private string _text;

        public bool IsDefault => false;

        public string[] FileExtensions => new string[]
        {
            ".txt", ".xml"
        };

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value, () => Text);
        }
        #endregion

        #region Methods
        public void Initialize(string fileName, byte[] fileData)
        {
            // A UTF-8 byte order mark is not stripped; it stays as a leading U+FEFF character. A
            // null fileData throws, and fileName is unused.
            Text = Encoding.UTF8.GetString(fileData);
        }
        #endregion
    }
}
