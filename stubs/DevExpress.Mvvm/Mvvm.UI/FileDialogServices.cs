// Stand-in for DevExpress.Mvvm.UI.OpenFileDialogService / SaveFileDialogService (DevExpress MVVM v22.1): shows the
// standard Windows open/save file dialog with the settings given and reports the chosen file(s).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace DevExpress.Mvvm.UI
{
    internal sealed class FileInfoWrapper : IFileInfo
    {
        private readonly FileInfo _fileInfo;

        public FileInfoWrapper(string fileName)
        {
            _fileInfo = new FileInfo(fileName);
        }

        public string Name => _fileInfo.Name;

        public string DirectoryName => _fileInfo.DirectoryName;

        public bool Exists => _fileInfo.Exists;

        public long Length => _fileInfo.Length;
    }

    public abstract class FileDialogServiceBase
    {
        public string Filter { get; set; } = string.Empty;

        public int FilterIndex { get; set; } = 1;

        public string Title { get; set; } = string.Empty;

        public string InitialDirectory { get; set; } = string.Empty;

        public bool CheckFileExists { get; set; }

        public bool CheckPathExists { get; set; } = true;

        public bool AddExtension { get; set; } = true;

        public bool RestoreDirectory { get; set; }

        public bool ValidateNames { get; set; } = true;

        public IFileInfo File => Files.FirstOrDefault();

        public IEnumerable<IFileInfo> Files { get; private set; } = Enumerable.Empty<IFileInfo>();

        /// <summary>The full path of the chosen file, or an empty string when none was chosen.</summary>
        public string GetFullFileName()
        {
            return File == null ? string.Empty : File.GetFullName();
        }

        protected bool ShowFileDialog(FileDialog dialog)
        {
            dialog.Filter = Filter;
            dialog.FilterIndex = FilterIndex;
            dialog.Title = Title;
            dialog.InitialDirectory = InitialDirectory;
            dialog.CheckFileExists = CheckFileExists;
            dialog.CheckPathExists = CheckPathExists;
            dialog.AddExtension = AddExtension;
            dialog.RestoreDirectory = RestoreDirectory;
            dialog.ValidateNames = ValidateNames;

            var result = dialog.ShowDialog() == true;
            Files = result ? dialog.FileNames.Select(x => (IFileInfo)new FileInfoWrapper(x)).ToList() : Enumerable.Empty<IFileInfo>();
            if (result)
                FilterIndex = dialog.FilterIndex;
            return result;
        }
    }

    public class OpenFileDialogService : FileDialogServiceBase, IOpenFileDialogService
    {
        public OpenFileDialogService()
        {
            CheckFileExists = true;
        }

        public bool Multiselect { get; set; }

        public bool ShowDialog()
        {
            return ShowFileDialog(new OpenFileDialog { Multiselect = Multiselect });
        }
    }

    public class SaveFileDialogService : FileDialogServiceBase, ISaveFileDialogService
    {
        public string DefaultExt { get; set; } = string.Empty;

        public string DefaultFileName { get; set; } = string.Empty;

        public bool ShowDialog()
        {
            return ShowFileDialog(new SaveFileDialog
            {
                DefaultExt = DefaultExt,
                FileName = DefaultFileName
            });
        }
    }
}
