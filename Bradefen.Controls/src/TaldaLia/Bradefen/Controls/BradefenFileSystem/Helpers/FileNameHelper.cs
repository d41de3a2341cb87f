using System;
using System.IO;
using Bradefen.Core.Extensions;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem.Helpers
{
    public static class FileNameHelper
    {
        /// <summary>
        /// Generates a unique full file path by appending a numeric index if
        /// the passed file already exists.
        /// </summary>
        public static string GenerateUniqueFilePath(string filePath)
        {
            var fileName = Path.GetFileName(filePath);
            var directory = Path.GetDirectoryName(filePath);
            return GenerateUniqueFileName(fileName, directory);
        }

        /// <summary>
        /// Generates a unique full file path by appending a numeric index if
        /// a file with the passed name already exists.
        /// </summary>
        public static string GenerateUniqueFileName(string fileName, string directory = null)
        {
            fileName = fileName.TrimInvalidPathCharacters();
            // A null or whitespace directory means the temp folder.
            directory = String.IsNullOrWhiteSpace(directory) ? Path.GetTempPath() : directory;

            var extension = Path.GetExtension(fileName);
            // The base name is cut to 100 characters before the suffix is added, so the suffix and
            // extension are kept.
            var name = Path.GetFileNameWithoutExtension(fileName).Truncate(100);
            for (var i = 1; i < Int32.MaxValue; i++)
            {
                // The first try uses the plain name; later tries give "report (2).txt", "report
                // (3).txt" and so on.
                string suffix = i == 1 ? string.Empty : string.Format(" ({0})", i);
                var safeFileName = Path.Combine(directory, name + suffix + extension);
                if (!File.Exists(safeFileName))
                    return safeFileName;
            }

            // Reached only if every index up to Int32.MaxValue is taken; a GUID name keeps the
            // extension.
            return Path.Combine(directory, String.Format("{0:N}{1}", Guid.NewGuid(), extension));
        }
    }
}
