namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// A view model that shows files of some extensions; the default viewer takes every file no
    /// other viewer takes.
    /// </summary>
    public interface IFileViewer
    {
        bool IsDefault { get; }

        /// <summary>
        /// Extensions with their dot, such as ".pdf".
        /// </summary>
        string[] FileExtensions { get; }

        void Initialize(string fileName, byte[] fileData);
    }
}
