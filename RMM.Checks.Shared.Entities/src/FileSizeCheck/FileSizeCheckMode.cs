/*
 * Size check mode; Folder is an alias of Directory, value 1.
 */
namespace RMM.Checks.Shared.Entities.FileSizeCheck
{
    public enum FileSizeCheckMode
    {
        File = 0,
        Directory = 1,
        Increasing = 2,
        Decreasing = 3,
        Folder = Directory,
    }
}
