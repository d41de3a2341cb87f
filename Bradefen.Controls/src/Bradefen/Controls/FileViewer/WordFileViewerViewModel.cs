/*
 * View model that claims ".docx" files and exposes their raw bytes through WordFile for the bound
 * view.
 */
using DevExpress.Mvvm;

namespace Bradefen.Controls.FileViewer
{
    public class WordFileViewerViewModel : BindableBase, IFileViewer
    {
        #region Properties

        private byte[] _wordFile;

        public bool IsDefault => false;

        public string[] FileExtensions => new string[]
        {
            ".docx"
        };

        public byte[] WordFile
        {
            get => _wordFile;
            set => SetProperty(ref _wordFile, value, () => WordFile);
        }
        #endregion

        #region Methods
        public void Initialize(string fileName, byte[] fileData)
        {
            // The array reference is stored without a copy, so later changes to fileData show
            // through WordFile.
            WordFile = fileData;
        }
        #endregion
    }
}
