/*
 * Two folder kinds, Folder and Loading; Folder is 0 and the default.
 */
namespace TaldaLia.Bradefen.Controls.BradefenFileSystem
{
    public enum FolderKind
    {
        Folder,
        Loading
    }
}
