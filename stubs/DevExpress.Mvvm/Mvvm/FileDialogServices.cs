// Stand-in for the file dialog service contracts of DevExpress MVVM v22.1 (DevExpress.Mvvm.IFileInfo,
// IOpenFileDialogService, ISaveFileDialogService and the GetFullName helper).
using System.Collections.Generic;
using System.IO;

namespace DevExpress.Mvvm
{
    public interface IFileInfo
    {
        string Name { get; }

        string DirectoryName { get; }

        bool Exists { get; }

        long Length { get; }
    }

    public interface IOpenFileDialogService
    {
        string Filter { get; set; }

        string Title { get; set; }

        bool Multiselect { get; set; }

        bool CheckFileExists { get; set; }

        IFileInfo File { get; }

        IEnumerable<IFileInfo> Files { get; }

        bool ShowDialog();
    }

    public interface ISaveFileDialogService
    {
        string Filter { get; set; }

        string Title { get; set; }

        string DefaultExt { get; set; }

        string DefaultFileName { get; set; }

        IFileInfo File { get; }

        bool ShowDialog();
    }

    public static class FileInfoExtensions
    {
        /// <summary>The full path of the file (directory and name).</summary>
        public static string GetFullName(this IFileInfo fileInfo)
        {
            return fileInfo == null ? null : Path.Combine(fileInfo.DirectoryName ?? string.Empty, fileInfo.Name ?? string.Empty);
        }
    }
}
